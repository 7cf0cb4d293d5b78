using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ImageResources
{
    private static ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    internal ImageResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (ReferenceEquals(resourceManager, null))
        {
            resourceManager = new ResourceManager(StringTable.efe(805473451), typeof(ImageResources).Assembly);
        }
        return resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    private static Bitmap GetBitmap(string name)
    {
        object resource = null;
        try
        {
            resource = GetResourceManager().GetObject(name, resourceCulture);
        }
        catch (MissingManifestResourceException)
        {
        }
        return (Bitmap)resource ?? BlankBitmap(name);
    }

    /// <summary>
    /// The art is not part of this source: a missing image is a blank (transparent) bitmap of a
    /// size that suits its use, 16 x 16 for icons.
    /// </summary>
    private static Bitmap BlankBitmap(string name)
    {
        Size size = new Size(16, 16);
        if (name == StringTable.efe(805474157) || name == StringTable.efe(805473398))
            size = new Size(1200, 600); // playback field: 300 field units over width - 200 px
        else if (name == StringTable.efe(805473531) || name == StringTable.efe(805473302))
            size = new Size(800, 600); // form and tab backgrounds
        else if (name == StringTable.efe(805474300))
            size = new Size(444, 134); // progress form background
        else if (name == StringTable.efe(805474219))
            size = new Size(120, 150); // player photo
        else if (name == StringTable.efe(805474184) || name == StringTable.efe(805473501))
            size = new Size(128, 128); // about logo, team endzone logo
        return new Bitmap(size.Width, size.Height);
    }

    internal static Bitmap ImageResource01()
    {
        return GetBitmap(StringTable.efe(805473416));
    }

    internal static Bitmap FormBackgroundImage()
    {
        return GetBitmap(StringTable.efe(805473531));
    }

    internal static Bitmap ImageResource03()
    {
        return GetBitmap(StringTable.efe(805473505));
    }

    internal static Bitmap ImageResource04()
    {
        return GetBitmap(StringTable.efe(805473501));
    }

    internal static Bitmap ImageResource05()
    {
        return GetBitmap(StringTable.efe(805473483));
    }

    internal static Bitmap ImageResource06()
    {
        return GetBitmap(StringTable.efe(805473479));
    }

    internal static Bitmap ImageResource07()
    {
        return GetBitmap(StringTable.efe(805473332));
    }

    internal static Bitmap ImageResource08()
    {
        return GetBitmap(StringTable.efe(805473317));
    }

    internal static Bitmap ImageResource09()
    {
        return GetBitmap(StringTable.efe(805473302));
    }

    internal static Bitmap ImageResource10()
    {
        return GetBitmap(StringTable.efe(805473287));
    }

    internal static Bitmap ImageResource11()
    {
        return GetBitmap(StringTable.efe(805473398));
    }

    internal static Bitmap ImageResource12()
    {
        return GetBitmap(StringTable.efe(805473378));
    }

    internal static Bitmap ImageResource13()
    {
        return GetBitmap(StringTable.efe(805473360));
    }

    internal static Bitmap ImageResource14()
    {
        return GetBitmap(StringTable.efe(805473357));
    }

    internal static Bitmap ImageResource15()
    {
        return GetBitmap(StringTable.efe(805474237));
    }

    internal static Bitmap ImageResource16()
    {
        return GetBitmap(StringTable.efe(805474219));
    }

    internal static Bitmap ImageResource17()
    {
        return GetBitmap(StringTable.efe(805474201));
    }

    internal static Bitmap ImageResource18()
    {
        return GetBitmap(StringTable.efe(805474184));
    }

    internal static Bitmap ProgressBackgroundImage()
    {
        return GetBitmap(StringTable.efe(805474300));
    }

    internal static Bitmap ImageResource20()
    {
        return GetBitmap(StringTable.efe(805474279));
    }

    internal static Bitmap ImageResource21()
    {
        return GetBitmap(StringTable.efe(805474261));
    }

    internal static Bitmap ImageResource22()
    {
        return GetBitmap(StringTable.efe(805474245));
    }

    internal static Bitmap ImageResource23()
    {
        return GetBitmap(StringTable.efe(805474100));
    }

    internal static Bitmap ImageResource24()
    {
        return GetBitmap(StringTable.efe(805474083));
    }

    internal static Bitmap ImageResource25()
    {
        return GetBitmap(StringTable.efe(805474069));
    }

    internal static Bitmap ImageResource26()
    {
        return GetBitmap(StringTable.efe(805474062));
    }

    internal static Bitmap ImageResource27()
    {
        return GetBitmap(StringTable.efe(805474174));
    }

    internal static Bitmap ImageResource28()
    {
        return GetBitmap(StringTable.efe(805474157));
    }
}
