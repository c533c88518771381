/*
 * Reads and writes BSISStorage rows and loads every element held in a storage. GetBsisList opens
 * one connection, runs one query per BSISElementKind member and appends the elements of each kind
 * to a single list. Read and AddProcedureParams handle the storage row itself for AbstractDAO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISStorageDAOImpl : AbstractDAO<BSISStorage>, IBSISStorageDAO
    {
        /// <summary>
        /// Each element gets Storage set to the given storage. For People rows, a ContactObject
        /// joined through ID_6 is attached to the person, and the person is attached back to the
        /// contact. Returns an empty list when no kind has matching rows.
        /// </summary>
        public List<BSISElement> GetBsisList(BSISStorage bsisStorage)
        {
            using (var con = DBAccess.GetConnection())
            {
                var result = new List<BSISElement>();
                // The public static fields of an enum type are its members, so the loop runs one
                // query for each declared kind.
                FieldInfo[] fieldInfos = typeof(BSISElementKind).GetFields(BindingFlags.Public | BindingFlags.Static);
                for (int i = 0; i < fieldInfos.Length; i++)
                {
                    IDbCommand cmd = null;
                    IDataReader rdr = null;

                    try
                    {
                        var bsisElementKind = (BSISElementKind)fieldInfos[i].GetRawConstantValue();
                        // GetSQL builds the kind's select with this filter, so only non-deleted
                        // elements of this storage come back.
                        var sql = bsisElementKind.GetSQL("B.storage_id = @id AND B.f_deleted = 'N'");
                        // People rows carry a sixth id column, so they sort by six keys and the
                        // other kinds by five.
                        if (bsisElementKind == BSISElementKind.People)
                        {
                            sql += " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5, ID_6";
                        }
                        else
                        {
                            sql += " ORDER BY ID_1, ID_2, ID_3, ID_4, ID_5";
                        }

                        cmd = DBAccess.GetCommand(con, sql);
                        DBAccess.AddParameter("id", bsisStorage.Id, DbType.Int64, cmd);
                        rdr = DBAccess.GetReader(cmd);

                        while (rdr.Read())
                        {
                            var bsisElement = BSISElement.CreateBSISElement(bsisElementKind);
                            bsisElement.ReadWithStateAndStorage(rdr);
                            bsisElement.Storage = bsisStorage;
                            result.Add(bsisElement);

                            if (bsisElementKind == BSISElementKind.People)
                            {
                                // The contact's columns come from the same row with the "_6"
                                // suffix. No contact is built when AddFromJoin returns false.
                                if (AbstractDAO<ContactObject>.AddFromJoin(null, rdr, "ID_6", DBAccess))
                                {
                                    var contactObject = new ContactObject();
                                    contactObject.Read(rdr, "_6");
                                    contactObject.BsisPerson = bsisElement as BSISPerson;
                                    ((BSISPerson) bsisElement).ContactObject = contactObject;
                                }
                            } 
                        }
                    }
                    finally
                    {
                        // The reader and command are disposed before the next kind's command is
                        // created on the same connection.
                        if (rdr != null) rdr.Dispose();
                        cmd.Dispose();
                    }
                }
               
                return result;
            }
        }

        /// <summary>
        /// Advances the reader first when initialRead is true, and otherwise uses the current row.
        /// Every column is looked up with columnSuffix appended.
        /// </summary>
        public override bool Read(BSISStorage o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.StorageName = DBAccess.GetColumnValue<string>(rdr, "storage_name" + columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
                o.BsisList = null; //Lazy load
                return true;
            }
            return false;
        }       

        public override object Clone()
        {
            var result = new BSISStorageDAOImpl();
            CloneDAO(result);
            return result;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_STORAGES";
        }

        protected override void AddProcedureParams(BSISStorage o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_storage_name", o.StorageName, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
        }
    }
}
