/*
 * Supplies six forecast choices by deriving from ImageValueConverter. Each entry is written as a
 * bracketed relative image path followed by its label, e.g. the Rain entry pairs
 * ./Images/Small/Rain.png with Rain.
 */
using System.ComponentModel;

namespace Samples.ClientSideFeatures.SelectionChange
{
    public class WeatherConverter : Norsarex.WebPropertyGrid.ImageValueConverter
    {
        internal const string Name = "Forecast";
        internal static readonly string[] Values = 
        { 
            "[./Images/Small/Sunny.png]Sunny",
            "[./Images/Small/Fair.png]Fair",
            "[./Images/Small/Cloudy.png]Cloudy",
            "[./Images/Small/Rain.png]Rain",
            "[./Images/Small/Snow.png]Snow",
            "[./Images/Small/Mix.png]Mix"
        };

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(Values);
        }
    }
}
