/*
 * Offers ten fixed font family names as an exclusive choice list through BaseStringConverter. Each
 * call wraps the same static array in a new StandardValuesCollection, so a name such as "Georgia"
 * is picked from the list.
 */
using System.ComponentModel;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    public class FontNameConverter : BaseStringConverter
    {
        private static string[] names = { 
            "Arial",
            "Arial Black",
            "Avant Garde",
            "Bookman",
            "Garamond",
            "Georgia",
            "Impact",
            "Palatino",
            "Times New Roman",
            "Verdana"
        };

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(names);
        }
    }
}
