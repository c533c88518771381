/*
 * Pairs a name with a typed value. NamedValue<T1, T2> adds a second value, and NamedValueMapping
 * adds a mapped value next to the source value. Every CloneDeep here is a MemberwiseClone, so
 * reference-typed values are shared between original and clone rather than copied. Each Cast
 * builds an instance of the same class with other type arguments through Activator.CreateInstance,
 * passing the current fields. It works only when the runtime values fit a constructor of the
 * target type.
 */
using System;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.Geo.Common
{
    public class NamedValue<T> : ICloneableDeep<NamedValue<T>>
    {
        #region Private Fields ---------------------------------------------------------

        private String name;
        private T value;

        #endregion


        #region Constructors/Destructors -----------------------------------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedValue&lt;T&gt;"/> class.
        /// </summary>
        public NamedValue()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedValue&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public NamedValue(String name, T value)
        {
            this.name = name;
            this.value = value;
        }

        #endregion


        #region Public Properties ------------------------------------------------------

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public T Value
        {
            get { return value; }
            set { this.value = value; }
        }

        #endregion


        #region ICloneableDeep<TypeName> Implementation --------------------------------
        
        /// <summary>
        /// Clones deep.
        /// </summary>
        public virtual NamedValue<T> CloneDeep()
        {
            // MemberwiseClone copies the runtime type and every field, including those declared in
            // subclasses. NamedValueMapping relies on this because it has no CloneDeep of its own.
            var value = MemberwiseClone() as NamedValue<T>;
            return value;
        }

        #endregion

        
        #region Casting ----------------------------------------------------------------

        public NamedValue<TCast> Cast<TCast>()
        {
            // Activator picks the (name, value) constructor of NamedValue<TCast> from the argument
            // types, so the stored value must already fit TCast at runtime. For example, a
            // NamedValue<object> holding a string can become a NamedValue<string>.
            return (NamedValue<TCast>)Activator.CreateInstance(
                typeof(NamedValue<TCast>), this.name, this.value);
        }

        #endregion
    }


    public class NamedValue<T1, T2> : NamedValue<T1>
    {
        #region Private Fields ---------------------------------------------------------

        private T2 value2;

        #endregion


        #region Constructors/Destructors -----------------------------------------------

        public NamedValue()
        {
        }

        /// <summary>
        /// The name and first value go to the base, and value2 is stored here.
        /// </summary>
        public NamedValue(String name, T1 value1, T2 value2)
            : base(name, value1)
        {
            this.value2 = value2;
        }

        #endregion


        #region Public Properties ------------------------------------------------------

        public T2 Value2
        {
            get { return value2; }
            set { value2 = value; }
        }

        #endregion


        #region ICloneableDeep<TypeName> Implementation --------------------------------

        public override NamedValue<T1> CloneDeep()
        {
            // The as-cast succeeds because the base clone's runtime type is this class. value2 is
            // then assigned from the original without copying what it refers to.
            var clonedValue = base.CloneDeep() as NamedValue<T1, T2>;
            clonedValue.value2 = value2;
            return clonedValue;
        }

        #endregion
        
        #region Casting ----------------------------------------------------------------

        public NamedValue<TCast1, TCast2> Cast<TCast1, TCast2>()
        {
            // Passing name, first value and second value selects the three-argument constructor of
            // the target type.
            return (NamedValue<TCast1, TCast2>)Activator.CreateInstance(
                typeof(NamedValue<TCast1, TCast2>), this.Name, this.Value, this.Value2);
        }

        #endregion
    }


    public class NamedValueMapping<SourceType, MappedType> : NamedValue<SourceType>
    {
        #region Private Fields ---------------------------------------------------------

        private MappedType mappedValue;

        #endregion


        #region Constructors/Destructors -----------------------------------------------

        public NamedValueMapping()
        {
        }

        /// <summary>
        /// Leaves the name null.
        /// </summary>
        public NamedValueMapping(SourceType value, MappedType mappedValue)
            : this(null, value, mappedValue)
        {
        }

        public NamedValueMapping(String name, SourceType value, MappedType mappedValue)
            : base(name, value)
        {
            this.mappedValue = mappedValue;
        }

        #endregion


        #region Public Properties ------------------------------------------------------

        public MappedType MappedValue
        {
            get { return mappedValue; }
            set { mappedValue = value; }
        }

        #endregion

        #region Casting ----------------------------------------------------------------

        public NamedValueMapping<CastValueType, CastMappedType> Cast<CastValueType, CastMappedType>()
        {
            // Passes name, source value and mapped value to the three-argument constructor of the
            // target mapping type; the current values must already fit the target types at
            // runtime.
            return (NamedValueMapping<CastValueType, CastMappedType>)Activator.CreateInstance(
                typeof(NamedValueMapping<CastValueType, CastMappedType>),
                this.Name, this.Value, this.mappedValue);
        }

        #endregion
    }
}
