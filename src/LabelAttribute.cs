using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

/// <summary>
/// This attribute may be applied more than once to the same target and is inherited by derived
/// types.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public sealed class LabelAttribute : System.Attribute
{
	private string label;
	private int priority;
	public LabelAttribute(string label, int priority)
	{
		this.label = label;
		this.priority = priority;
	}
	public string GetLabel()
	{
		return label;
	}
	public int GetPriority()
	{
		return priority;
	}
}
