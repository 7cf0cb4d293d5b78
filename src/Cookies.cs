/*
 * Defines three immutable two-value holders, Pair, Couple and Duo. They differ only in accessor
 * names, in the StringTable.efe strings used for their text form and in their hash seed. Each
 * stores its two values once, in the constructor. Each compares by value, field by field, with
 * EqualityComparer<T>.Default, and combines the field hashes by multiply-and-add. Debugger
 * attributes hide the backing fields and make the debugger step over the boilerplate members.
 * Because Equals requires the exact same closed generic type, a Pair and a Couple holding equal
 * values are never equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

internal sealed class Pair<T0, T1>
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 first;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 second;

    /// <summary>
    /// Values are stored as given, nulls included; nothing is checked or copied here.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    public Pair(T0 first, T1 second)
    {
        this.first = first;
        this.second = second;
    }

    public T0 GetFirst()
    {
        return this.first;
    }

    public T1 GetSecond()
    {
        return this.second;
    }

    [System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // The text around and between the two values comes from StringTable.efe; null values append
        // nothing, leaving only the separators.
        System.Text.StringBuilder builder = new System.Text.StringBuilder(StringTable.efe(805504445));
        builder.Append(this.first);
        builder.Append(StringTable.efe(805504427));
        builder.Append(this.second);
        builder.Append(StringTable.efe(805504401));
        return builder.ToString();
    }

    [System.Diagnostics.DebuggerHidden]
    public override bool Equals(object obj)
    {
        // `as` gives null both for a null argument and for any other type, including a Pair with
        // different type arguments, so Equals returns false instead of throwing.
        Pair<T0, T1> other = obj as Pair<T0, T1>;
        // The default comparers accept null fields: two instances whose first values are both null
        // count as equal on that field.
        return other != null && System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.first, other.first) && System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.second, other.second);
    }

    [System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // The seed is multiplied once more for each field, so the first value weighs differently
        // from the second, and swapping them usually changes the hash. Null fields contribute 0
        // via the default comparer. The products overflow int and wrap under C#'s default
        // unchecked arithmetic.
        int hash = 941198726;
        hash = -1521134295 * hash + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.first);
        hash = -1521134295 * hash + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.second);
        return hash;
    }
}

internal sealed class Couple<T0, T1>
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 left;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 right;

    [System.Diagnostics.DebuggerHidden]
    public Couple(T0 left, T1 right)
    {
        this.left = left;
        this.right = right;
    }

    public T0 GetLeft()
    {
        return this.left;
    }

    public T1 GetRight()
    {
        return this.right;
    }

    [System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Uses its own opening and separator strings but shares the closing string 805504401 with
        // Pair and Duo.
        System.Text.StringBuilder builder = new System.Text.StringBuilder(StringTable.efe(805504392));
        builder.Append(this.left);
        builder.Append(StringTable.efe(805504481));
        builder.Append(this.right);
        builder.Append(StringTable.efe(805504401));
        return builder.ToString();
    }

    [System.Diagnostics.DebuggerHidden]
    public override bool Equals(object obj)
    {
        Couple<T0, T1> other = obj as Couple<T0, T1>;
        // Same rule as Pair.Equals: the exact type is required, and each side is compared with the
        // default comparer for its type argument.
        return other != null && System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.left, other.left) && System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.right, other.right);
    }

    [System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Same scheme as Pair with a different seed, so equal values held in a Pair and in a
        // Couple usually hash differently.
        int hash = -958380051;
        hash = -1521134295 * hash + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.left);
        hash = -1521134295 * hash + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.right);
        return hash;
    }
}

internal sealed class Duo<T0, T1>
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T0 head;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly T1 tail;

    [System.Diagnostics.DebuggerHidden]
    public Duo(T0 head, T1 tail)
    {
        this.head = head;
        this.tail = tail;
    }

    public T0 GetHead()
    {
        return this.head;
    }

    public T1 GetTail()
    {
        return this.tail;
    }

    [System.Diagnostics.DebuggerHidden]
    public override string ToString()
    {
        // Same layout as the other two ToString methods: opening string, head, separator, tail,
        // then the shared closing string.
        System.Text.StringBuilder builder = new System.Text.StringBuilder(StringTable.efe(805504471));
        builder.Append(this.head);
        builder.Append(StringTable.efe(805504300));
        builder.Append(this.tail);
        builder.Append(StringTable.efe(805504401));
        return builder.ToString();
    }

    [System.Diagnostics.DebuggerHidden]
    public override bool Equals(object obj)
    {
        Duo<T0, T1> other = obj as Duo<T0, T1>;
        return other != null && System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.head, other.head) && System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.tail, other.tail);
    }

    [System.Diagnostics.DebuggerHidden]
    public override int GetHashCode()
    {
        // Seed differs from both Pair and Couple; the field mixing is identical.
        int hash = 818428650;
        hash = -1521134295 * hash + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.head);
        hash = -1521134295 * hash + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.tail);
        return hash;
    }
}
