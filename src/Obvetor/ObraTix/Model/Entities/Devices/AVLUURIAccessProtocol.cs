using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Protoko³ dostêpu do zasobów, zwyczajowo s³u¿¹cy w identyfikacji usga zasobu w URI, slujrcych jako zasoby dostêpne. 
    /// Okreœlany jest jako slowo przedrostkowe pierwszej czêœci URI z ewentualnym posta³ym znakiem tworz¹cym URI.
    /// </summary>
    public class AVLUURIAccessProtocol : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Protoko³ dostêpu.
        /// </summary>
        private AVLUAccessProtocolType proto;

        
        /// <summary>
        /// W³¹czony.
        /// </summary>
        private bool enabled;


        #endregion

        #region W³aœciwoœci AVLUURIAccessProtocol.

        /// <summary>
        /// Protoko³ dostêpu.
        /// </summary>
        public AVLUAccessProtocolType Proto
        {
            get { return proto; }
            set
            {
                SetChanged(proto, value);
                proto = value;
            }
        }


        /// <summary>
        /// Symboliczna nazwa protoko³u.
        /// </summary>
        public string ProtoName
        {
            get
            {
                // The name comes from the enum description, so renaming that description changes
                // what callers see as the name.
                return this.proto.ToDescription();
            }
        }


        /// <summary>
        /// W³¹czony.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                SetChanged(enabled, value);
                enabled = value;
            }
        }


        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_URI_ACCESS_PROTOS";
        }


        #endregion

        #region Clone

        /// <summary>
        /// Wykonuje w³aœciwoœæ operacjê klonowania. Jest wywo³ywana przez metodê <see cref="AbstractCommonEntity.Clone"/>
        /// </summary>
        /// <param name="readOnly">Je¿eli <b>true</b> to klon bêdzie obiektem tylko do odczytu.</param>
        /// <returns></returns>
        protected override object InternalClone(bool readOnly)
        {
            AVLUURIAccessProtocol obj = new AVLUURIAccessProtocol();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.proto = this.proto;
            obj.enabled = this.enabled;
            return obj;
        }
        #endregion
    }
}
