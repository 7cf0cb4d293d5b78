/// <summary>
/// Builds a news text template from an XML element: the message type is parsed by enum name from
/// one attribute, a position list from another, and the text from the element's inner text.
/// Enum.Parse throws on any name that is not a member.
/// </summary>
public sealed class NewsTemplate {
    private PFS.Enums.NewsMessageType messageType;

    private System.Collections.Generic.List<PFS.Enums.Position> positions;

    private string text;

    public NewsTemplate(System.Xml.XmlNode node) {
        SetMessageType((PFS.Enums.NewsMessageType)System.Enum.Parse(typeof(PFS.Enums.NewsMessageType), node.Attributes[StringTable.efe(805535368)].Value));
        SetPositions(new System.Collections.Generic.List<PFS.Enums.Position>());
        string positionList = node.Attributes[StringTable.efe(805449401)].Value.Trim();
        // An empty or whitespace-only list, since Trim leaves it empty, means every position:
        // offensive positions are added first, then defensive ones.
        if (string.IsNullOrEmpty(positionList)) {
            GetPositions().AddRange(GameDataUtilities.OffensivePositions);
            GetPositions().AddRange(GameDataUtilities.DefensivePositions);
        } else if (positionList.Contains(StringTable.efe(805527853))) {
            string[] array = positionList.Split(',');
            foreach (string value in array) {
                PFS.Enums.Position item = (PFS.Enums.Position)System.Enum.Parse(typeof(PFS.Enums.Position), value.Trim());
                GetPositions().Add(item);
            }
        } else {
            PFS.Enums.Position item2 = (PFS.Enums.Position)System.Enum.Parse(typeof(PFS.Enums.Position), positionList);
            GetPositions().Add(item2);
        }
        // Only newline characters are trimmed from both ends, so leading spaces or tabs in the
        // text are kept.
        SetText(node.InnerText.Trim(System.Environment.NewLine.ToCharArray()));
    }

    public PFS.Enums.NewsMessageType GetMessageType() {
        return messageType;
    }

    public void SetMessageType(PFS.Enums.NewsMessageType value) {
        messageType = value;
    }

    public System.Collections.Generic.List<PFS.Enums.Position> GetPositions() {
        return positions;
    }

    public void SetPositions(System.Collections.Generic.List<PFS.Enums.Position> value) {
        positions = value;
    }

    public string GetText() {
        return text;
    }

    public void SetText(string value) {
        text = value;
    }
}
