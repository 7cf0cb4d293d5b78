using System;
using System.ComponentModel;
using System.Linq;

/// <summary>
/// The screens bind some grid columns and list members to a property under a string-table look-up
/// (DataPropertyName, DisplayMember, ValueMember). This gives the property that name as well: the
/// look-up of the id is a second name of the property for data binding. AllowMultiple, since
/// screens look one property up under several ids.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public sealed class BindingNameAttribute : Attribute
{
    private readonly long id;

    public BindingNameAttribute(long id)
    {
        this.id = id;
    }

    public string GetName()
    {
        return StringTable.Get(id);
    }

    /// <summary>Each id apart: the property's attribute collection keeps one attribute per TypeId.</summary>
    public override object TypeId => this;
}

/// <summary>
/// Put on a type with [TypeDescriptionProvider(typeof(BindingNameProvider))]: its properties are
/// offered to data binding under their own names and under each BindingName they carry.
/// </summary>
public sealed class BindingNameProvider : TypeDescriptionProvider
{
    public BindingNameProvider() : base(TypeDescriptor.GetProvider(typeof(object)))
    {
    }

    public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
    {
        return new NamedDescriptor(base.GetTypeDescriptor(objectType, instance), objectType);
    }

    /// <summary>Each type's properties under their binding names, found once: grids ask for every cell.</summary>
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, PropertyDescriptor[]> named = new System.Collections.Concurrent.ConcurrentDictionary<Type, PropertyDescriptor[]>();

    private sealed class NamedDescriptor : CustomTypeDescriptor
    {
        private readonly Type type;

        public NamedDescriptor(ICustomTypeDescriptor parent, Type type) : base(parent)
        {
            this.type = type;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection own = base.GetProperties(attributes);
            PropertyDescriptor[] names = named.GetOrAdd(type, t => base.GetProperties().Cast<PropertyDescriptor>()
                .SelectMany(p => p.Attributes.OfType<BindingNameAttribute>().Select(a => (PropertyDescriptor)new NamedProperty(a.GetName(), p)))
                .ToArray());
            return new PropertyDescriptorCollection(own.Cast<PropertyDescriptor>().Concat(names).ToArray(), true);
        }
    }

    /// <summary>The same property under its binding name.</summary>
    private sealed class NamedProperty : PropertyDescriptor
    {
        private readonly PropertyDescriptor property;

        public NamedProperty(string name, PropertyDescriptor property) : base(name, null)
        {
            this.property = property;
        }

        public override Type ComponentType => property.ComponentType;

        public override bool IsReadOnly => property.IsReadOnly;

        public override Type PropertyType => property.PropertyType;

        public override bool CanResetValue(object component) => false;

        public override object GetValue(object component) => property.GetValue(component);

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value) => property.SetValue(component, value);

        public override bool ShouldSerializeValue(object component) => false;
    }
}
