/*
 * Holds the state that every service shares: the DB access object, the services factory, and the
 * SQL parameter prefix, which is '@' unless changed. CloneSystemService copies these references
 * into another instance. ChangeParamPrefix passes SQL text to the DB access object together with
 * the configured prefix. The nested DBParameter pairs a parameter name with a value and derives
 * its DbType from the value's runtime type.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.Services.Facade;
using System;
using System.Data;

namespace Obvetor.ObraTix.Services.Abstract
{
    public abstract class AbstractSystemService<IServicesFactoryType> : IGenericSystemService<IServicesFactoryType> where IServicesFactoryType : ISharedServicesFactory
    {
        private IGenericDBAccess       dbaAccess;
        private IServicesFactoryType   servicesFactory;
        private char                   sqlParamPrefix = '@';

        /// <summary>
        /// Each concrete service supplies its own copy; the Clone helpers fill shared fields into a
        /// given instance.
        /// </summary>
        public abstract object Clone();

        #region Getter & Setter

        public char SqlParamPrefix
        {
            get
            {
                return this.sqlParamPrefix;
            }

            set
            {
                this.sqlParamPrefix = value;
            }
        }

        public IGenericDBAccess DBAccess
        {
            get
            {
                return this.dbaAccess;
            }

            set
            {
                this.dbaAccess = value;
            }
        }

        public IServicesFactoryType ServicesFactory
        {
            get
            {
                return this.servicesFactory;
            }

            set
            {
                this.servicesFactory = value;
            }
        }

        #endregion

        protected class DBParameter
        {
            private string paramName;
            private Object paramValue;

            public DBParameter(string paramName, Object paramValue)
            {
                this.paramName = paramName;
                this.paramValue = paramValue;
            }

            public string ParamName
            {
                get { return paramName; }
            }

            public Object ParamValue
            {
                get { return paramValue; }
            }

            /// <summary>
            /// The value is boxed, so each nullable test matches the same values as its plain
            /// counterpart. A null value falls through to DbType.Object, as do bool, Guid, arrays
            /// and any type not listed. Unsigned types widen to the next signed type that holds
            /// their full range: ushort 65535 maps to Int32 and uint 4294967295 to Int64.
            /// </summary>
            public DbType ParamType
            {
                get
                {
                    if (paramValue is string)
                        return DbType.String;

                    if (paramValue is DateTime || paramValue is DateTime?)
                        return DbType.DateTime;

                    if (paramValue is float || paramValue is float?)
                        return DbType.Single;

                    if (paramValue is double || paramValue is double?)
                        return DbType.Double;

                    if (paramValue is decimal || paramValue is decimal?)
                        return DbType.Decimal;

                    if (paramValue is byte || paramValue is byte?)
                        return DbType.Byte;

                    if (paramValue is short || paramValue is short?)
                        return DbType.Int16;

                    if (paramValue is int || paramValue is int? ||
                        paramValue is ushort || paramValue is ushort?)
                        return DbType.Int32;

                    if (paramValue is long || paramValue is long? ||
                        paramValue is uint || paramValue is uint?)
                        return DbType.Int64;

                    return DbType.Object;
                }
            }
        }

        /// <summary>
        /// The target ends up sharing this service's DB access and factory instances rather than
        /// copies.
        /// </summary>
        protected void CloneSystemService(AbstractSystemService<IServicesFactoryType> service)
        {
            service.servicesFactory = servicesFactory;
            service.dbaAccess       = dbaAccess;
            service.sqlParamPrefix  = sqlParamPrefix;
        }

        /// <summary>
        /// DBAccess must be set before this is called, and a subclass may override it to rewrite
        /// the SQL differently.
        /// </summary>
        protected virtual string ChangeParamPrefix(string sql)
        {
            return DBAccess.ChangeParamPrefix(sql, this.sqlParamPrefix);
        }
    }

}
