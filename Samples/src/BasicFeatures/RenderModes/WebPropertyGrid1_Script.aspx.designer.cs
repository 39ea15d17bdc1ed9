namespace Samples.BasicFeatures.RenderModes
{
    public partial class WebPropertyGrid1_Script
    {
        protected global::Norsarex.WebPropertyGrid.WebPropertyGrid WebPropertyGrid1;
    }
}
