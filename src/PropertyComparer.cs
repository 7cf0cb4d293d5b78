/*
 * Orders objects by one property, named by a PropertyDescriptor but read by reflection from each
 * object's runtime type, in ascending or descending direction. Compare fetches both values, and
 * CompareDescending negates the ascending result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Collections;

public sealed class PropertyComparer<T> : IComparer<T>
{
    #region Constructor
    public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
    {
        _property = property;
        _direction = direction;
    }
    #endregion

    #region IComparer
    public int Compare(T xWord, T yWord)
    {
        // Get property values
        object xValue = getPropertyValue(xWord, _property.Name);
        object yValue = getPropertyValue(yWord, _property.Name);

        // Determine sort order
        if (_direction == ListSortDirection.Ascending)
        {
            return CompareAscending(xValue, yValue);
        }
        else
        {
            return CompareDescending(xValue, yValue);
        }
    }

    public bool AreEqual(T xWord, T yWord)
    {
        return xWord.Equals(yWord);
    }

    public int GetHashOf(T obj)
    {
        return obj.GetHashCode();
    }
    #endregion

    #region Helper Methods
    private int CompareAscending(object xValue, object yValue)
    {
        int result;
        if (xValue is IComparable)
        {
            // A null xValue is not IComparable and is ordered by the null check that follows.
            result = ((IComparable)xValue).CompareTo(yValue);
        }
        else if (xValue == null || yValue == null)
        {
            // A null counts as smaller: null against 7 gives 0 - 1 = -1, 7 against null gives 1,
            // and two nulls give 0.
            result = (xValue == null ? 0 : 1) - (yValue == null ? 0 : 1);
        }
        else if (xValue.Equals(yValue))
        {
            result = 0;
        }
        else
        {
            // Values that are neither comparable nor equal fall back to comparing their ToString
            // texts.
            result = xValue.ToString().CompareTo(yValue.ToString());
        }
        return result;
    }
    private int CompareDescending(object xValue, object yValue)
    {
        // An ascending -1 for 3 against 5 becomes 1, putting 5 first.
        return CompareAscending(xValue, yValue) * -1;
    }
    private object getPropertyValue(T value, string property)
    {
        // Each item must expose a public property of that name, or GetProperty returns null and
        // GetValue cannot be called on it.
        PropertyInfo propertyInfo = value.GetType().GetProperty(property);
        return propertyInfo.GetValue(value, null);
    }
    #endregion
    
    #region Private Variables
    private PropertyDescriptor _property;
    private ListSortDirection _direction;
    #endregion
}
