/// <summary>
/// Attribute holding an enabled flag and a string key, read back through IsEnabled and GetKey; it
/// may be placed on any target, more than once, and is inherited.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public sealed class DisplayColumnAttribute : System.Attribute {
    private string key;

    private bool enabled;

    public DisplayColumnAttribute(bool enabled, string key) {
        this.enabled = enabled;
        this.key = key;
    }

    public string GetKey() {
        return key;
    }

    public bool IsEnabled() {
        return enabled;
    }
}
