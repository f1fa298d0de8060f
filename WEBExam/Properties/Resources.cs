/*
 * Loads named bitmaps from this assembly's embedded WEBExam.Properties.Resources set through one
 * shared ResourceManager. Every method looks up the entry whose name equals the method's own name
 * and casts it to Bitmap. A missing entry therefore returns null, and an entry that is not an
 * image throws InvalidCastException.
 */
namespace WEBExam.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 图片资源：每个方法返回 Resources.resx 中同名的占位图
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Built once in the static initializer and shared by every method, so there is no lazy
        /// null check as in a property-based resource class.
        /// </summary>
        private static ResourceManager resourceMan = new ResourceManager("WEBExam.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each call repeats the lookup; a caller that needs the same image many times can keep the
        /// result itself.
        /// </summary>
        internal static Bitmap LoadBitmap2()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap2");
        }

        internal static Bitmap LoadBitmap18()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap18");
        }

        internal static Bitmap LoadBitmap19()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap19");
        }

        internal static Bitmap LoadBitmap20()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap20");
        }

        internal static Bitmap LoadBitmap28()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap28");
        }

        internal static Bitmap LoadBitmap31()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap31");
        }

        internal static Bitmap LoadBitmap32()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap32");
        }

        internal static Bitmap LoadBitmap35()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap35");
        }

        internal static Bitmap LoadBitmap38()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap38");
        }

        internal static Bitmap LoadBitmap46()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap46");
        }

        internal static Bitmap LoadBitmap47()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap47");
        }

        internal static Bitmap LoadBitmap53()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap53");
        }

        internal static Bitmap LoadBitmap54()
        {
            return (Bitmap)resourceMan.GetObject("LoadBitmap54");
        }

        /// <summary>
        /// The lookup key is exactly this method's name, so renaming the method without renaming
        /// the resource entry breaks the lookup.
        /// </summary>
        internal static Bitmap VAbcuIiZC3()
        {
            return (Bitmap)resourceMan.GetObject("VAbcuIiZC3");
        }

        internal static Bitmap LoadLabelBackground()
        {
            return (Bitmap)resourceMan.GetObject("LoadLabelBackground");
        }
    }
}
