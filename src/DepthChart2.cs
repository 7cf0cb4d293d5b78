/// <summary>
/// Holds one record read from an XML element: code, label, source, an active flag, an integer rank
/// and a note, each behind a get/set pair. The constructor reads six attributes, whose names come
/// from the string table, and stores them through the setters. A missing attribute makes the lookup
/// yield null and the read throw. Rank or flag text that int.Parse or bool.Parse rejects throws a
/// FormatException, so the constructor never returns a partly filled record.
/// </summary>
public sealed class DepthChart2 {
    private string code;

    private string label;

    private string source;

    private bool active;

    private int rank;

    private string note;

    public DepthChart2(System.Xml.XmlNode node) {
        SetCode(node.Attributes[StringTable.efe(805449464)].Value.ToString());
        SetLabel(node.Attributes[StringTable.efe(805504724)].Value.ToString());
        SetSource(node.Attributes[StringTable.efe(805533137)].Value.ToString());
        SetActive(bool.Parse(node.Attributes[StringTable.efe(805449448)].Value.ToString()));
        SetRank(int.Parse(node.Attributes[StringTable.efe(805567947)].Value.ToString()));
        SetNote(node.Attributes[StringTable.efe(805449436)].Value.ToString());
    }

    public string GetNote() {
        return note;
    }

    public void SetNote(string value) {
        note = value;
    }

    public string GetCode() {
        return code;
    }

    public void SetCode(string value) {
        code = value;
    }

    public string GetLabel() {
        return label;
    }

    public void SetLabel(string value) {
        label = value;
    }

    public string GetSource() {
        return source;
    }

    public void SetSource(string value) {
        source = value;
    }

    public bool IsActive() {
        return active;
    }

    public void SetActive(bool value) {
        active = value;
    }

    public int GetRank() {
        return rank;
    }

    public void SetRank(int value) {
        rank = value;
    }
}
