/*
 * Reads and writes DIDNoteTpl records. Read copies one reader row into the entity, and
 * AddProcedureParams fills a stored-procedure command from it under the SWD_SUM_DID_NOTE_TPL
 * prefix. Column names and parameter names match one to one, apart from the p_ prefix on each
 * parameter.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.DAO.Facade.EWID;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
  public class DIDNoteTplDAOImpl : AbstractDAO< DIDNoteTpl > ,IDIDNoteTplDAO
  {
    public override bool Read(DIDNoteTpl o, IDataReader rdr, bool initialRead, string columnSuffix)
    {
      // If initialRead is true and the reader has no further row, the method returns false and the
      // entity is left untouched.
      if(!initialRead || rdr.Read())
      {
        ReadEntityFromReader(o, rdr, columnSuffix);
        o.TplName = DBAccess.GetColumnValue<string>(rdr, "tpl_name"+columnSuffix);
        o.ParagrafName = DBAccess.GetColumnValue<string>(rdr, "paragraf_name"+columnSuffix);
        o.ParagrafText = DBAccess.GetColumnValue<string>(rdr, "paragraf_text"+columnSuffix);
        // note_dst is stored as a 16-bit integer and cast to DIDNoteTplDst; the cast is reversed
        // when it is written as p_note_dst.
        o.NoteDst = (DIDNoteTplDst)DBAccess.GetColumnValue<Int16>(rdr, "note_dst"+columnSuffix);

        return true;
      }
      return false ;
    }
    
    public override object Clone() 
    {
      DIDNoteTplDAOImpl o = new DIDNoteTplDAOImpl() ;
      base.CloneDAO<DIDNoteTpl>(o) ;
      return o ;
    }

    
    protected override string GetIOUProcedurePrefix()
    {
      return "SWD_SUM_DID_NOTE_TPL" ;
    }

    protected override void AddProcedureParams(DIDNoteTpl o, System.Data.IDbCommand cmd)
    {
      AddProcedureEntityParams(o, cmd);
      DBAccess.AddParameter("p_tpl_name", o.TplName, DbType.String, cmd);
      DBAccess.AddParameter("p_paragraf_name", o.ParagrafName, DbType.String, cmd);
      DBAccess.AddParameter("p_paragraf_text", o.ParagrafText, DbType.String, cmd);
      DBAccess.AddParameter("p_note_dst", (Int16)o.NoteDst, DbType.Int16, cmd);
    }
  }
}
