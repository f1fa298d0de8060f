/*
 * Strongly typed access to the images embedded in this assembly's Resources resource set. Every
 * property goes through the one shared ResourceManager and casts the stored object to Bitmap. A
 * name with no entry therefore yields null, and an entry that is not an image throws
 * InvalidCastException when the property is read. Each property reads a single key and keeps no
 * state of its own, so reading one image never affects another.
 */
namespace DalsaVel.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，读取 Resources.resx 中的图片
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// This is created on the first use of ResourceManager and then reused by every property.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The null check builds the manager only once. The base name must match the
                // embedded resource's namespace-qualified name, or lookups fail with
                // MissingManifestResourceException instead of returning images.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("DalsaVel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap CloseButton
        {
            // The key must equal the entry name stored in the resx exactly, including case,
            // because GetObject is case-sensitive here.
            get { return (Bitmap)ResourceManager.GetObject("CloseButton"); }
        }

        internal static Bitmap ResultBackground
        {
            get { return (Bitmap)ResourceManager.GetObject("ResultBackground"); }
        }

        internal static Bitmap judgment1
        {
            get { return (Bitmap)ResourceManager.GetObject("judgment1"); }
        }

        internal static Bitmap judgment2
        {
            get { return (Bitmap)ResourceManager.GetObject("judgment2"); }
        }

        internal static Bitmap TipUp1
        {
            get { return (Bitmap)ResourceManager.GetObject("TipUp1"); }
        }

        internal static Bitmap TipUp2
        {
            get { return (Bitmap)ResourceManager.GetObject("TipUp2"); }
        }

        internal static Bitmap TipDown
        {
            get { return (Bitmap)ResourceManager.GetObject("TipDown"); }
        }

        internal static Bitmap TipDown2
        {
            get { return (Bitmap)ResourceManager.GetObject("TipDown2"); }
        }

        internal static Bitmap index_up
        {
            get { return (Bitmap)ResourceManager.GetObject("index_up"); }
        }

        internal static Bitmap index_next
        {
            get { return (Bitmap)ResourceManager.GetObject("index_next"); }
        }

        internal static Bitmap Upclick
        {
            get { return (Bitmap)ResourceManager.GetObject("Upclick"); }
        }

        internal static Bitmap netxt_msg
        {
            get { return (Bitmap)ResourceManager.GetObject("netxt_msg"); }
        }

        internal static Bitmap CorrectB
        {
            get { return (Bitmap)ResourceManager.GetObject("CorrectB"); }
        }

        internal static Bitmap CorrectG
        {
            get { return (Bitmap)ResourceManager.GetObject("CorrectG"); }
        }

        internal static Bitmap CorrectW
        {
            get { return (Bitmap)ResourceManager.GetObject("CorrectW"); }
        }

        internal static Bitmap ErrorB
        {
            get { return (Bitmap)ResourceManager.GetObject("ErrorB"); }
        }

        internal static Bitmap ErrorW
        {
            get { return (Bitmap)ResourceManager.GetObject("ErrorW"); }
        }

        internal static Bitmap close
        {
            get { return (Bitmap)ResourceManager.GetObject("close"); }
        }

        /// <summary>
        /// close and close_down are separate entries read by separate keys; nothing in this class
        /// switches between them.
        /// </summary>
        internal static Bitmap close_down
        {
            get { return (Bitmap)ResourceManager.GetObject("close_down"); }
        }

        internal static Bitmap wrongTI
        {
            get { return (Bitmap)ResourceManager.GetObject("wrongTI"); }
        }

        internal static Bitmap icon_note4
        {
            get { return (Bitmap)ResourceManager.GetObject("icon_note4"); }
        }

        internal static Bitmap saveQuestions1
        {
            get { return (Bitmap)ResourceManager.GetObject("saveQuestions1"); }
        }

        internal static Bitmap topbackground
        {
            get { return (Bitmap)ResourceManager.GetObject("topbackground"); }
        }

        internal static Bitmap TikuWindow
        {
            get { return (Bitmap)ResourceManager.GetObject("TikuWindow"); }
        }

        internal static Bitmap Examset1
        {
            get { return (Bitmap)ResourceManager.GetObject("Examset1"); }
        }

        internal static Bitmap fast_approach
        {
            get { return (Bitmap)ResourceManager.GetObject("fast_approach"); }
        }

        /// <summary>
        /// The lookup key is the identifier spelled exactly as stored, including its leading
        /// underscore.
        /// </summary>
        internal static Bitmap _110x53
        {
            get { return (Bitmap)ResourceManager.GetObject("_110x53"); }
        }
    }
}
