/*
 * Holds a file name, a width, a height and a show flag taken from an XML element's attributes.
 * SetDisplayName stores the file name, SetIndex the width and SetCount the height, and each getter
 * returns the matching field.
 */
using System.Xml;

public sealed class AttributeSettings
{
    private bool _show;
    private string _file;
    private int _width;
    private int _height;

    public AttributeSettings(XmlNode node)
    {
        // A node with no attribute collection leaves the file name null, both numbers zero and the
        // flag false.
        if (node.Attributes == null) return;

        // FileName, Width and Height must all be present, and Width and Height must parse as
        // integers, or construction throws. Show is optional; when it is absent the flag stays
        // false.
        SetDisplayName(node.Attributes["FileName"].Value);
        SetIndex(int.Parse(node.Attributes["Width"].Value));
        SetCount(int.Parse(node.Attributes["Height"].Value));
        if (node.Attributes["Show"] != null) SetSelected(bool.Parse(node.Attributes["Show"].Value));
    }

    public bool IsSelected()
    {
        return _show;
    }

    public void SetSelected(bool value)
    {
        _show = value;
    }

    public string GetDisplayName()
    {
        return _file;
    }

    public void SetDisplayName(string value)
    {
        _file = value;
    }

    public int GetIndex()
    {
        return _width;
    }

    public void SetIndex(int value)
    {
        _width = value;
    }

    public int GetCount()
    {
        return _height;
    }

    public void SetCount(int value)
    {
        _height = value;
    }
}
