using System;
using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Struktura podporządkowania jednostki dla BSIS.
    /// </summary>
    public class BSISOrganizationUnitStaff: StandardPersistentEntity {
        /// <summary>
        /// Name of the database table that stores these rows. Renaming it breaks reads and writes
        /// for this entity.
        /// </summary>
        public override string GetDBTableName() {
            return "SWD_BSIS_OU_STAFF";
        }
		
        /// <summary>
        /// Builds a copy for the persistence framework. CloneEntity copies the base entity state
        /// first, then every field below is copied by hand. A field added to this class but not
        /// listed here stays at its default (0 or null) in every clone, with no error raised.
        /// </summary>
        protected override object InternalClone(bool readOnly) {
            BSISOrganizationUnitStaff c = new BSISOrganizationUnitStaff();
            // Must run before the field copies, so the base state of the copy is set up the same
            // way as for every other entity.
            CloneEntity(c, readOnly);
            
            // The unit id is copied as a plain value. The OU property resolves it again on the
            // copy, so no unit object is shared between the copies.
            c.ouId = this.ouId;
            // A nullable short copies as a value, so the copy and the source never share this
            // field.
            c.shift = this.shift;
            // All counters from here down are value types, so a plain assignment makes an
            // independent copy. Keep this list in the same order as the field declarations so a
            // missing field is easy to spot.
            c.jrgA = this.jrgA;
            c.jrgAa = this.jrgAa;
            c.jrgAb = this.jrgAb;
            c.jrgAc = this.jrgAc;
            c.jrgAd1 = this.jrgAd1;
            c.jrgAd2 = this.jrgAd2;
            c.jrgB = this.jrgB;
            c.jrgC = this.jrgC;
            c.jrgCa = this.jrgCa;
            c.jrgCb1 = this.jrgCb1;
            c.jrgCb2 = this.jrgCb2;
            c.jrgCc = this.jrgCc;
            c.jrgCd = this.jrgCd;
            c.jrgCe = this.jrgCe;
            c.jrgCg = this.jrgCg;
            c.jrgCh = this.jrgCh;
            c.jrgCi = this.jrgCi;
            c.jrgCj = this.jrgCj;
            c.jrgCk = this.jrgCk;
            c.jrgCl = this.jrgCl;
            c.skD = this.skD;
            c.skE = this.skE;
            c.skF = this.skF;
            c.skG = this.skG;
            c.skH = this.skH;
            c.skHa = this.skHa;
            c.skHb = this.skHb;
            c.skHc = this.skHc;
            c.skHd = this.skHd;
            c.skHe = this.skHe;
            c.skI = this.skI;
            c.skKa = this.skKa;
            c.skKb = this.skKb;
            c.skKc = this.skKc;
            c.skKd = this.skKd;
            c.skKe = this.skKe;
            c.wskL = this.wskL;
            c.wskM = this.wskM;
            c.wskN = this.wskN;
            c.wskO = this.wskO;
            c.wskPa = this.wskPa;
            c.wskPaa = this.wskPaa;
            c.wskPab = this.wskPab;
            c.wskPac = this.wskPac;
            c.wskPad = this.wskPad;
            c.wskPb = this.wskPb;
            c.wskPj = this.wskPj;
            c.wskPk = this.wskPk;
            c.wskPl = this.wskPl;
            c.wskPe = this.wskPe;
            c.wskPf = this.wskPf;
            c.wskPg = this.wskPg;
            c.wskPh = this.wskPh;
            c.wskPi = this.wskPi;
            c.kskQ = this.kskQ;
            c.kskR = this.kskR;
            c.kskRa = this.kskRa;
            c.kskRb = this.kskRb;
            c.kskRc = this.kskRc;
            c.kskRd = this.kskRd;
            c.kskS = this.kskS;
            c.kskSc = this.kskSc;
            c.kskSd = this.kskSd;
            c.kskSe = this.kskSe;
            c.kskSf = this.kskSf;
            c.kskSg = this.kskSg;
            c.sskTa = this.sskTa;
            c.sskTb = this.sskTb;
            c.sskTc = this.sskTc;
            return c;
        }
		

        /// <summary>
        /// Key of the unit this row belongs to. It is stored as a plain id, and the unit object is
        /// never cached here.
        /// </summary>
        private long ouId;
        /// <summary>
        /// Identyfikator OU dla którego dane są zdefiniowane.
        /// </summary>
        public long OuId {
            get { return ouId; }
            set {
                // SetChanged gets the current value and the new value. It must run before the
                // field is overwritten. If the order is swapped, both arguments are equal and the
                // change can go unnoticed.
                SetChanged(ouId, value);
                this.ouId = value;
            }
        }

        /// <summary>
        /// Nullable, so a row can exist with no shift number. A null shift is a distinct state from
        /// shift 0.
        /// </summary>
        private Int16? shift;
        /// <summary>
        /// Numer zmiany.
        /// </summary>
        public Int16? Shift {
            get { return shift; }
            set {
                // Called before the assignment for the same reason as in OuId: it needs the old
                // value.
                SetChanged(shift, value);
                this.shift = value;
            }
        }


        /// <summary>
        /// Jednostka dla której dane są zdefiniowane.
        /// </summary>
        public Entities.OU.OrganizationUnit OU {
            // Looked up on every read and not cached. A later change to OuId shows up on the next
            // read, and every read pays for the dictionary lookup.
            get {
                return OUDictionaryFramework.GetOUById(ouId);
            }
        }
		

        /// <summary>
        /// Each counter from here down is a plain int with no range check in its setter. Negative
        /// values and values of any size are accepted as set, and 0 is also what an unset counter
        /// holds.
        /// </summary>
        private int jrgA;
        /// <summary>
        /// Stan struktury podporządkowania JRG: (A).
        /// </summary>
        public int JrgA {
            get { return jrgA; }
            set {
                // The same pattern holds for every counter below: report the change with the old
                // value, then store the new one.
                SetChanged(jrgA, value);
                this.jrgA = value;
            }
        }
		
        private int jrgAa;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Aa.
        /// </summary>
        public int JrgAa {
            get { return jrgAa; }
            set {
                SetChanged(jrgAa, value);
                this.jrgAa = value;
            }
        }
		
        private int jrgAb;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ab.
        /// </summary>
        public int JrgAb {
            get { return jrgAb; }
            set {
                SetChanged(jrgAb, value);
                this.jrgAb = value;
            }
        }
		
        private int jrgAc;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ac.
        /// </summary>
        public int JrgAc {
            get { return jrgAc; }
            set {
                SetChanged(jrgAc, value);
                this.jrgAc = value;
            }
        }
		
        private int jrgAd1;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ad1.
        /// </summary>
        public int JrgAd1 {
            get { return jrgAd1; }
            set {
                SetChanged(jrgAd1, value);
                this.jrgAd1 = value;
            }
        }
		
        private int jrgAd2;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ad2.
        /// </summary>
        public int JrgAd2 {
            get { return jrgAd2; }
            set {
                SetChanged(jrgAd2, value);
                this.jrgAd2 = value;
            }
        }
		
        private int jrgB;
        /// <summary>
        /// Stan struktury podporządkowania JRG: B.
        /// </summary>
        public int JrgB {
            get { return jrgB; }
            set {
                SetChanged(jrgB, value);
                this.jrgB = value;
            }
        }
		
        private int jrgC;
        /// <summary>
        /// Stan struktury podporządkowania JRG: C.
        /// </summary>
        public int JrgC {
            get { return jrgC; }
            set {
                SetChanged(jrgC, value);
                this.jrgC = value;
            }
        }
		
        private int jrgCa;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ca.
        /// </summary>
        public int JrgCa {
            get { return jrgCa; }
            set {
                SetChanged(jrgCa, value);
                this.jrgCa = value;
            }
        }
		
        private int jrgCb1;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Cb1.
        /// </summary>
        public int JrgCb1 {
            get { return jrgCb1; }
            set {
                SetChanged(jrgCb1, value);
                this.jrgCb1 = value;
            }
        }
		
        private int jrgCb2;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Cb2.
        /// </summary>
        public int JrgCb2 {
            get { return jrgCb2; }
            set {
                SetChanged(jrgCb2, value);
                this.jrgCb2 = value;
            }
        }
		
        private int jrgCc;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Cc.
        /// </summary>
        public int JrgCc {
            get { return jrgCc; }
            set {
                SetChanged(jrgCc, value);
                this.jrgCc = value;
            }
        }
		
        private int jrgCd;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Cd.
        /// </summary>
        public int JrgCd {
            get { return jrgCd; }
            set {
                SetChanged(jrgCd, value);
                this.jrgCd = value;
            }
        }
		
        private int jrgCe;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ce.
        /// </summary>
        public int JrgCe {
            get { return jrgCe; }
            set {
                SetChanged(jrgCe, value);
                this.jrgCe = value;
            }
        }
		
        private int jrgCg;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Cg.
        /// </summary>
        public int JrgCg {
            get { return jrgCg; }
            set {
                SetChanged(jrgCg, value);
                this.jrgCg = value;
            }
        }
		
        private int jrgCh;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ch.
        /// </summary>
        public int JrgCh {
            get { return jrgCh; }
            set {
                SetChanged(jrgCh, value);
                this.jrgCh = value;
            }
        }
		
        private int jrgCi;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ci.
        /// </summary>
        public int JrgCi {
            get { return jrgCi; }
            set {
                SetChanged(jrgCi, value);
                this.jrgCi = value;
            }
        }
		
        private int jrgCj;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Cj.
        /// </summary>
        public int JrgCj {
            get { return jrgCj; }
            set {
                SetChanged(jrgCj, value);
                this.jrgCj = value;
            }
        }
		
        private int jrgCk;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Ck.
        /// </summary>
        public int JrgCk {
            get { return jrgCk; }
            set {
                SetChanged(jrgCk, value);
                this.jrgCk = value;
            }
        }
		
        private int jrgCl;
        /// <summary>
        /// Stan struktury podporządkowania JRG: Cl.
        /// </summary>
        public int JrgCl {
            get { return jrgCl; }
            set {
                SetChanged(jrgCl, value);
                this.jrgCl = value;
            }
        }
		
        /// <summary>
        /// Counters with the Sk prefix follow the same rules as the Jrg ones: an int with no
        /// validation, and the change reported before the store.
        /// </summary>
        private int skD;
        /// <summary>
        /// Stan struktury podporządkowania SK: D.
        /// </summary>
        public int SkD {
            get { return skD; }
            set {
                SetChanged(skD, value);
                this.skD = value;
            }
        }
		
        private int skE;
        /// <summary>
        /// Stan struktury podporządkowania SK: E.
        /// </summary>
        public int SkE {
            get { return skE; }
            set {
                SetChanged(skE, value);
                this.skE = value;
            }
        }
		
        private int skF;
        /// <summary>
        /// Stan struktury podporządkowania SK: F.
        /// </summary>
        public int SkF {
            get { return skF; }
            set {
                SetChanged(skF, value);
                this.skF = value;
            }
        }
		
        private int skG;
        /// <summary>
        /// Stan struktury podporządkowania SK: G.
        /// </summary>
        public int SkG {
            get { return skG; }
            set {
                SetChanged(skG, value);
                this.skG = value;
            }
        }
		
        private int skH;
        /// <summary>
        /// Stan struktury podporządkowania SK: H.
        /// </summary>
        public int SkH {
            get { return skH; }
            set {
                SetChanged(skH, value);
                this.skH = value;
            }
        }
		
        private int skHa;
        /// <summary>
        /// Stan struktury podporządkowania SK: Ha.
        /// </summary>
        public int SkHa {
            get { return skHa; }
            set {
                SetChanged(skHa, value);
                this.skHa = value;
            }
        }
		
        private int skHb;
        /// <summary>
        /// Stan struktury podporządkowania SK: Hb.
        /// </summary>
        public int SkHb {
            get { return skHb; }
            set {
                SetChanged(skHb, value);
                this.skHb = value;
            }
        }
		
        private int skHc;
        /// <summary>
        /// Stan struktury podporządkowania SK: Hc.
        /// </summary>
        public int SkHc {
            get { return skHc; }
            set {
                SetChanged(skHc, value);
                this.skHc = value;
            }
        }
		
        private int skHd;
        /// <summary>
        /// Stan struktury podporządkowania SK: Hd.
        /// </summary>
        public int SkHd {
            get { return skHd; }
            set {
                SetChanged(skHd, value);
                this.skHd = value;
            }
        }
		
        private int skHe;
        /// <summary>
        /// Stan struktury podporządkowania SK: He.
        /// </summary>
        public int SkHe {
            get { return skHe; }
            set {
                SetChanged(skHe, value);
                this.skHe = value;
            }
        }
		
        private int skI;
        /// <summary>
        /// Stan struktury podporządkowania SK: I.
        /// </summary>
        public int SkI {
            get { return skI; }
            set {
                SetChanged(skI, value);
                this.skI = value;
            }
        }
		
        private int skKa;
        /// <summary>
        /// Stan struktury podporządkowania SK: Ka.
        /// </summary>
        public int SkKa {
            get { return skKa; }
            set {
                SetChanged(skKa, value);
                this.skKa = value;
            }
        }
		
        private int skKb;
        /// <summary>
        /// Stan struktury podporządkowania SK: Kb.
        /// </summary>
        public int SkKb {
            get { return skKb; }
            set {
                SetChanged(skKb, value);
                this.skKb = value;
            }
        }
		
        private int skKc;
        /// <summary>
        /// Stan struktury podporządkowania SK: Kc.
        /// </summary>
        public int SkKc {
            get { return skKc; }
            set {
                SetChanged(skKc, value);
                this.skKc = value;
            }
        }
		
        private int skKd;
        /// <summary>
        /// Stan struktury podporządkowania SK: Kd.
        /// </summary>
        public int SkKd {
            get { return skKd; }
            set {
                SetChanged(skKd, value);
                this.skKd = value;
            }
        }
		
        private int skKe;
        /// <summary>
        /// Stan struktury podporządkowania SK: Ke.
        /// </summary>
        public int SkKe {
            get { return skKe; }
            set {
                SetChanged(skKe, value);
                this.skKe = value;
            }
        }
		
        /// <summary>
        /// Counters with the Wsk prefix follow the same rules. The P-group fields are declared out
        /// of alphabetical order (Pj, Pk, Pl before Pe). InternalClone follows that same order.
        /// </summary>
        private int wskL;
        /// <summary>
        /// Stan struktury podporządkowania WSK: L.
        /// </summary>
        public int WskL {
            get { return wskL; }
            set {
                SetChanged(wskL, value);
                this.wskL = value;
            }
        }
		
        private int wskM;
        /// <summary>
        /// Stan struktury podporządkowania WSK: M.
        /// </summary>
        public int WskM {
            get { return wskM; }
            set {
                SetChanged(wskM, value);
                this.wskM = value;
            }
        }
		
        private int wskN;
        /// <summary>
        /// Stan struktury podporządkowania WSK: N.
        /// </summary>
        public int WskN {
            get { return wskN; }
            set {
                SetChanged(wskN, value);
                this.wskN = value;
            }
        }
		
        private int wskO;
        /// <summary>
        /// Stan struktury podporządkowania WSK: O.
        /// </summary>
        public int WskO {
            get { return wskO; }
            set {
                SetChanged(wskO, value);
                this.wskO = value;
            }
        }
		
        private int wskPa;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pa.
        /// </summary>
        public int WskPa {
            get { return wskPa; }
            set {
                SetChanged(wskPa, value);
                this.wskPa = value;
            }
        }
		
        private int wskPaa;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Paa.
        /// </summary>
        public int WskPaa {
            get { return wskPaa; }
            set {
                SetChanged(wskPaa, value);
                this.wskPaa = value;
            }
        }
		
        private int wskPab;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pab.
        /// </summary>
        public int WskPab {
            get { return wskPab; }
            set {
                SetChanged(wskPab, value);
                this.wskPab = value;
            }
        }
		
        private int wskPac;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pac.
        /// </summary>
        public int WskPac {
            get { return wskPac; }
            set {
                SetChanged(wskPac, value);
                this.wskPac = value;
            }
        }
		
        private int wskPad;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pad.
        /// </summary>
        public int WskPad {
            get { return wskPad; }
            set {
                SetChanged(wskPad, value);
                this.wskPad = value;
            }
        }
		
        private int wskPb;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pb.
        /// </summary>
        public int WskPb {
            get { return wskPb; }
            set {
                SetChanged(wskPb, value);
                this.wskPb = value;
            }
        }
		
        private int wskPj;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pj.
        /// </summary>
        public int WskPj {
            get { return wskPj; }
            set {
                SetChanged(wskPj, value);
                this.wskPj = value;
            }
        }
		
        private int wskPk;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pk.
        /// </summary>
        public int WskPk {
            get { return wskPk; }
            set {
                SetChanged(wskPk, value);
                this.wskPk = value;
            }
        }
		
        private int wskPl;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pl.
        /// </summary>
        public int WskPl {
            get { return wskPl; }
            set {
                SetChanged(wskPl, value);
                this.wskPl = value;
            }
        }
		
        private int wskPe;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pe.
        /// </summary>
        public int WskPe {
            get { return wskPe; }
            set {
                SetChanged(wskPe, value);
                this.wskPe = value;
            }
        }
		
        private int wskPf;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pf.
        /// </summary>
        public int WskPf {
            get { return wskPf; }
            set {
                SetChanged(wskPf, value);
                this.wskPf = value;
            }
        }
		
        private int wskPg;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pg.
        /// </summary>
        public int WskPg {
            get { return wskPg; }
            set {
                SetChanged(wskPg, value);
                this.wskPg = value;
            }
        }
		
        private int wskPh;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Ph.
        /// </summary>
        public int WskPh {
            get { return wskPh; }
            set {
                SetChanged(wskPh, value);
                this.wskPh = value;
            }
        }
		
        private int wskPi;
        /// <summary>
        /// Stan struktury podporządkowania WSK: Pi.
        /// </summary>
        public int WskPi {
            get { return wskPi; }
            set {
                SetChanged(wskPi, value);
                this.wskPi = value;
            }
        }
		
        /// <summary>
        /// Counters with the Ksk prefix follow the same rules, including the gap in letters. There
        /// are no Sa or Sb fields in this class.
        /// </summary>
        private int kskQ;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Q.
        /// </summary>
        public int KskQ {
            get { return kskQ; }
            set {
                SetChanged(kskQ, value);
                this.kskQ = value;
            }
        }
		
        private int kskR;
        /// <summary>
        /// Stan struktury podporządkowania KSK: R.
        /// </summary>
        public int KskR {
            get { return kskR; }
            set {
                SetChanged(kskR, value);
                this.kskR = value;
            }
        }
		
        private int kskRa;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Ra.
        /// </summary>
        public int KskRa {
            get { return kskRa; }
            set {
                SetChanged(kskRa, value);
                this.kskRa = value;
            }
        }
		
        private int kskRb;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Rb.
        /// </summary>
        public int KskRb {
            get { return kskRb; }
            set {
                SetChanged(kskRb, value);
                this.kskRb = value;
            }
        }
		
        private int kskRc;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Rc.
        /// </summary>
        public int KskRc {
            get { return kskRc; }
            set {
                SetChanged(kskRc, value);
                this.kskRc = value;
            }
        }
		
        private int kskRd;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Rd.
        /// </summary>
        public int KskRd {
            get { return kskRd; }
            set {
                SetChanged(kskRd, value);
                this.kskRd = value;
            }
        }
		
        private int kskS;
        /// <summary>
        /// Stan struktury podporządkowania KSK: S.
        /// </summary>
        public int KskS {
            get { return kskS; }
            set {
                SetChanged(kskS, value);
                this.kskS = value;
            }
        }
		
        private int kskSc;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Sc.
        /// </summary>
        public int KskSc {
            get { return kskSc; }
            set {
                SetChanged(kskSc, value);
                this.kskSc = value;
            }
        }
		
        private int kskSd;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Sd.
        /// </summary>
        public int KskSd {
            get { return kskSd; }
            set {
                SetChanged(kskSd, value);
                this.kskSd = value;
            }
        }
		
        private int kskSe;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Se.
        /// </summary>
        public int KskSe {
            get { return kskSe; }
            set {
                SetChanged(kskSe, value);
                this.kskSe = value;
            }
        }
		
        private int kskSf;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Sf.
        /// </summary>
        public int KskSf {
            get { return kskSf; }
            set {
                SetChanged(kskSf, value);
                this.kskSf = value;
            }
        }
		
        private int kskSg;
        /// <summary>
        /// Stan struktury podporządkowania KSK: Sg.
        /// </summary>
        public int KskSg {
            get { return kskSg; }
            set {
                SetChanged(kskSg, value);
                this.kskSg = value;
            }
        }
		
        /// <summary>
        /// Counters with the Ssk prefix follow the same rules. A counter added after this one must
        /// also be added to InternalClone.
        /// </summary>
        private int sskTa;
        /// <summary>
        /// Stan struktury podporządkowania SSK: Ta.
        /// </summary>
        public int SskTa {
            get { return sskTa; }
            set {
                SetChanged(sskTa, value);
                this.sskTa = value;
            }
        }
		
        private int sskTb;
        /// <summary>
        /// Stan struktury podporządkowania SSK: Tb.
        /// </summary>
        public int SskTb {
            get { return sskTb; }
            set {
                SetChanged(sskTb, value);
                this.sskTb = value;
            }
        }
		
        private int sskTc;
        /// <summary>
        /// Stan struktury podporządkowania SSK: Tc.
        /// </summary>
        public int SskTc {
            get { return sskTc; }
            set {
                SetChanged(sskTc, value);
                this.sskTc = value;
            }
        }
    }
}
