// Strongly typed access to Resources.resx: the pictures that MainForm shows while it works.

namespace SplitBoss.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SplitBoss.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Compressing
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Compressing"))); }
        }

        internal static global::System.Drawing.Bitmap loading_bar
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("loading_bar"))); }
        }
    }
}
