/*
 * Extends BindingList so bound controls can sort by a property and search by one, and adds saving
 * and loading. ApplySortCore sorts the backing List<T> in place with a PropertyComparer and stores
 * the settings the Core properties report. Save and Load write and read the whole list with
 * DataContractSerializer. Each change to order or content ends with a Reset notification so bound
 * controls redraw every row.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;

public sealed class PlayerList<T> : BindingList<T>
{
    /// <summary>
    /// Reported by IsSortedCore; set to true only after a sort has run on a List&lt;T&gt; backing
    /// store.
    /// </summary>
    private bool isSortedCore = false;
    private PropertyDescriptor sortPropertyValue;
    private ListSortDirection sortDirectionValue;

    public PlayerList()
    {
    }

    protected override bool SupportsSortingCore
    {
        get { return true; }
    }

    protected override ListSortDirection SortDirectionCore
    {
        get { return sortDirectionValue; }
    }

    protected override PropertyDescriptor SortPropertyCore
    {
        get { return sortPropertyValue; }
    }

    protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
    {
        // The parameterless BindingList constructor backs Items with a List<T>, so this cast
        // normally succeeds and Sort can reorder it in place.
        var items = Items as List<T>;

        if (items != null)
        {
            var pc = new PropertyComparer<T>(prop, direction);
            items.Sort(pc);
            isSortedCore = true;
        }
        else
        {
            isSortedCore = false;
        }

        // Stored even when no sort ran, so SortPropertyCore and SortDirectionCore always show the
        // last request.
        sortPropertyValue = prop;
        sortDirectionValue = direction;

        OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    protected override bool IsSortedCore
    {
        get { return isSortedCore; }
    }

    protected override void RemoveSortCore()
    {
        // Only clears the flag; the items keep their current sorted order.
        isSortedCore = false;
        OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    public void Save(string fileName)
    {
        var serializer = new DataContractSerializer(typeof(List<T>));
        using (var fs = new FileStream(fileName, FileMode.Create))
        {
            // The items are copied into a new List<T> to match the type the serializer was built
            // for; FileMode.Create overwrites any existing file.
            serializer.WriteObject(fs, new List<T>(Items));
        }
        
    }

    public void Load(string fileName)
    {
        // The list is cleared first, so a missing file leaves it empty, and the Reset below still
        // fires.
        ClearItems();

        if (File.Exists(fileName) == true)
        {
            var serializer = new DataContractSerializer(typeof(List<T>));
            using (var fs = new FileStream(fileName, FileMode.Open))
            {
                ((List<T>)Items).AddRange((List<T>)serializer.ReadObject(fs));
            }
            

        }
        OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }


    protected override bool SupportsSearchingCore
    {
        get { return true; }
    }

    protected override int FindCore(PropertyDescriptor prop, object key)
    {
        if (prop == null)
        {
            return -1;
        }

        var items = Items as List<T>;
        if (items != null)
            foreach (var item in items)
            {
                // Check the value of the property of the current item
                var value = (string)prop.GetValue(item);
                // Both the property value and the key are cast to string, so this works only on
                // string properties; the comparison is exact and case-sensitive, and the index of
                // the first match is returned.
                if ((string)key == value)
                {
                    // Return the index of the item with the specified property value. 
                    return IndexOf(item);
                }
            }
        return -1;
    }

}
