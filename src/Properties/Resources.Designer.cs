namespace ImageSave.Properties
{
    // Strongly typed access to Resources.resx: the images of the menus and of the list.
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ImageSave.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Serious
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Serious"); }
        }

        internal static global::System.Drawing.Bitmap SuccessComplete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SuccessComplete"); }
        }

        internal static global::System.Drawing.Bitmap deleteC3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("deleteC3"); }
        }

        internal static global::System.Drawing.Bitmap Edit_Undo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Edit_Undo"); }
        }

        internal static global::System.Drawing.Bitmap NewDocument
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NewDocument"); }
        }

        internal static global::System.Drawing.Bitmap OpenFolder
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OpenFolder"); }
        }

        internal static global::System.Drawing.Bitmap Send
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Send"); }
        }

        internal static global::System.Drawing.Bitmap Envelope
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Envelope"); }
        }
    }
}
