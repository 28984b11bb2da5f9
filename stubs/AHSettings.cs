// Stand-in for the host presenter's type, handed to plugins; no member of it is used here.

namespace AlbeRo.Viper.WpfPresenter
{
    /// <summary>
    /// Settings the host passes to a pre-run plugin
    /// </summary>
    public class AHSettings
    {
    }
}
