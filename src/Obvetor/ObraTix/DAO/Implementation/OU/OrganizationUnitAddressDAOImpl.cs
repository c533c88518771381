using System;
using System.Data;

using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    using EntityState = Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState;

    /// <summary>
    /// DAO for Organization Unit Address
    /// </summary>
    /// <createDate>01/20/2012</createDate>
    public class OrganizationUnitAddressDAOImpl : AbstractDAO<OrganizationUnitAddress>, IOrganizationUnitAddressDAO
    {
        /// <summary>
        /// See <see cref="System.ICloneable" />
        /// </summary>
        public override object Clone()
        {
            OrganizationUnitAddressDAOImpl cloned = new OrganizationUnitAddressDAOImpl();
            CloneDAO(cloned);
            return cloned;
        }


        /// <summary>
        /// Populate <c>o</c> with the data provided by the data reader.
        /// </summary>
        public override bool Read(OrganizationUnitAddress o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is false the caller has already advanced the reader, so the current
            // row is used without calling Read again.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);							
                o.OuId = DBAccess.GetColumnValue<long>(
                    rdr, "ou_id" + columnSuffix);
                o.ContactObjectId = DBAccess.GetColumnValue<long>(
                    rdr, "contact_object_id" + columnSuffix);				
				// Only the foreign key is read here, and the linked contact object is left
				// unloaded so that a stale reference is never carried over from earlier data in o.
				o.ContactObject = null;

                return true;
            }
            return false;
        }


        /// <summary>
        /// Creates <c>o</c> and saves its contact object.
        /// </summary>
        public override bool Create(OrganizationUnitAddress o, IDbTransaction transaction)
        {
            // The non-short-circuit & runs the contact object save even when the base create
            // returns false, so both writes always go into the same transaction.
            return base.Create(o, transaction)
                & o.ContactObject.Save(transaction);
        }


        /// <summary>
        /// Updates <c>o</c> and, if its contact object is set, saves the contact object.
        /// </summary>
        public override bool UpdateNet(OrganizationUnitAddress o, IDbTransaction transaction)
        {
            bool updated = base.UpdateNet(o, transaction);
            // The contact object is only saved when it has been set, because Read leaves it null.
            if (o.IsContactObjectSet())
            {
                updated &= o.ContactObject.SaveNet(transaction);
            }
            return updated;
        }

        /// <summary>
        /// Deletes <c>o</c> together with its contact object in a new transaction.
        /// </summary>
        public bool DeleteWithContactObject(OrganizationUnitAddress o)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbTransaction transaction = DBAccess.GetTransaction(connection);
            try
            {
                bool tresult = DeleteWithContactObject(o, transaction);
                transaction.Commit();

                return tresult;

            }
            catch
            {
                // Any exception rolls back both deletes and is rethrown unchanged, so the caller
                // never sees a partial delete.
                transaction.Rollback();
                throw;
            }
            finally
            {
                // The transaction and connection are released on every path, after commit or
                // rollback.
                transaction.Dispose();
                connection.Dispose();
            }
        }
        public bool DeleteWithContactObject(OrganizationUnitAddress o, IDbTransaction transaction)
        {
            // The address row is deleted before its contact object.
            bool updated = Delete(o, transaction);
            // A contact object never saved (esNew) has no stored row, so its delete is skipped.
            if (o.ContactObject.State != EntityState.esNew)
            {
                updated &= o.ContactObject.Delete(transaction);
            }
            return updated;
        }
        
		
        /// <summary>
        /// Adds the stored procedure parameters of <c>o</c> to <c>cmd</c>.
        /// </summary>
        protected override void AddProcedureParams(OrganizationUnitAddress o,
            IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

			// These parameter names must match the ones used by the SWD_OU_ADDRESS stored
			// procedures.
			DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
			DBAccess.AddParameter("p_contact_object_id", o.ContactObjectId, DbType.Int64, cmd);

        }

        /// <summary>
        /// Returns procedure prefix for the named entity.
        /// </summary>
        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_OU_ADDRESS";
        }

    }
}
