using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PelmeVan
{
    /// <summary>
    /// Gives each file type one icon in the attachment list's image lists and returns its index.
    /// The system's file icons can't be read here, so every type gets a blank placeholder.
    /// </summary>
    public class IconListManager
    {
        private readonly ImageList small, large;
        private readonly Dictionary<string, int> indexes = new Dictionary<string, int>();

        public IconListManager(ImageList small, ImageList large)
        {
            this.small = small;
            this.large = large;
        }

        public int AddFileIcon(string filePath)
        {
            string ext = Path.GetExtension(filePath).ToLowerInvariant();
            int index;
            if (!indexes.TryGetValue(ext, out index))
            {
                index = indexes[ext] = small.Images.Count;
                small.Images.Add(new Bitmap(16, 16));
                large.Images.Add(new Bitmap(32, 32));
            }
            return index;
        }
    }
}
