using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using Garrolor.Software.NCGage.WPFControls;
using ImageResource;
using UserControlLibrary.Model.ProgramTree;
using Xunit;

namespace Tests
{
    // The pictures the screens take from ImageResource: the program tree (UserControlLibrary's TreeIconHelper) and the
    // report (WPFControls' ControlHelper) load each image key's icon by pack URI from its Resources, and the forms
    // take IconResource's icons and bitmaps by name. Each must be there, of the kind its caller takes.
    public class ImageResourceTests
    {
        [Fact]
        public void EveryImageTheScreensNameIsThereOfItsKind()
        {
            var parts = new HashSet<string>();
            using (var reader = new ResourceReader(typeof(IconResource).Assembly.GetManifestResourceStream("ImageResource.g.resources")))
                foreach (DictionaryEntry part in reader)
                    parts.Add((string)part.Key);
            // A pack URI names its part by the path after "component/", which WPF looks up in lower case.
            Action<string> held = uri => Assert.Contains(uri.Substring(uri.IndexOf("component/") + 10).ToLowerInvariant(), parts);

            Assert.All(TreeIconHelper.ImageKeyToImageMap.Values, held);
            foreach (PropertyInfo key in typeof(IMGKeyResource).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                string uri = key.PropertyType == typeof(string) ? ControlHelper.GetIconPath((string)key.GetValue(null)) : null;
                if (uri != null)
                    held(uri);
            }
            Assert.NotNull(ControlHelper.GetIconPath(IMGKeyResource.IMG_KEY_CIRCLE_BORE));

            foreach (PropertyInfo image in typeof(IconResource).GetProperties(BindingFlags.Public | BindingFlags.Static))
                if (image.PropertyType == typeof(Icon) || image.PropertyType == typeof(Bitmap))
                    Assert.IsType(image.PropertyType, image.GetValue(null));
        }
    }
}
