using System;

using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.DAO.Facade.Devices;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    /// <summary>
    /// Klasa odzwierciedla rekord tablei z regu³ami kontroli dostêpu z adresu IP Ÿród³a dla klienta zdalnego.
    /// </summary>
    public class AVLUClientACL : StandardPersistentEntity
    {
        #region Wewnêtrzne zmienne obiektu


        /// <summary>
        /// Identyfiaktpr obiektu AVLUClient.
        /// </summary>
        private long clientId;


        /// <summary>
        /// Obiekt AVLUClient.
        /// </summary>
        private AVLUClient client;


        /// <summary>
        /// Identyfiaktpr obiektu AVLUURIAccessProtocol lub NULL.
        /// </summary>
        private long? protoId;


        /// <summary>
        /// Obiekt AVLUURIAccessProtocol lub NULL.
        /// </summary>
        private AVLUURIAccessProtocol proto;


        /// <summary>
        /// Nazwa regu³y.
        /// </summary>
        private string ruleName;


        /// <summary>
        /// Typ regu³y.
        /// </summary>
        private AVLUClientAclRuleType ruleType;


        /// <summary>
        /// Adres IP Ÿród³a.
        /// </summary>
        private string srcIp;


        /// <summary>
        /// Maska adresu IP Ÿród³a.
        /// </summary>
        private string srcIpMask;

        #endregion

        #region W³aœciwoœci AVLUClientACL.

        /// <summary>
        /// Identyfiaktpr obiektu AVLUClient.
        /// </summary>
        public long ClientId
        {
            get { return clientId; }
            set
            {
                SetChanged(clientId, value);
                clientId = value;
            }
        }


        /// <summary>
        /// Obiekt AVLUClient lub NULL.
        /// </summary>
        public AVLUClient Client
        {
            get
            {
                //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                if (client == null || (client != null && !client.Id.Equals(clientId)))
                {
                    client = new AVLUClient();
                    client.Id = clientId;
                    //-------------------- Odczytujemy
                    if (!client.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.client = null;
                }

                return client;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != clientId)
                    throw new System.ArgumentException("Ustawiany obiekt Client ma inny Id ni¿ zapisany!", "Client");
                client = value;
            }
        }


        /// <summary>
        /// Identyfiaktpr obiektu AVLUURIAccessProtocol lub NULL.
        /// </summary>
        public long? ProtoId
        {
            get { return protoId; }
            set
            {
                SetChanged(protoId, value);
                protoId = value;
            }
        }


        /// <summary>
        /// Obiekt AVLUURIAccessProtocol lub NULL.
        /// </summary>
        public AVLUURIAccessProtocol Proto
        {
            get
            {
                // With no protocol Id the cache is always cleared, so Proto is null whenever
                // ProtoId is null.
                if (protoId == null)
                    //---------------------------- Dla spójnoœci podstawaimy null uzale¿¿onemu od wartoœci ProtoId
                    proto = null;
                else if (proto == null || (proto != null && !proto.Id.Equals((long)protoId)))
                {
                    //-------------------------- Odczytujemy, dopiero jak jest to potrzebne i uwzglêdniamy zminê referencji.
                    proto = new AVLUURIAccessProtocol();
                    // The cast is safe here because this branch runs only when protoId has a
                    // value.
                    proto.Id = (long)protoId;
                    //-------------------- Odczytujemy
                    if (!proto.Read())
                        //-------------------- Je¿eli obiekt nie istnieje w bazie to podstawiamy null
                        this.proto = null;
                }

                return proto;
            }
            set
            {
                //----------------------------------------------------------------- Sprawdzamy, czy nie ustawiany jest obiekt z innym Id
                if (value != null && value.Id != protoId)
                    throw new System.ArgumentException("Ustawiany obiekt Proto ma inny Id ni¿ zapisany!", "Proto");
                proto = value;
            }
        }


        /// <summary>
        /// Symboliczna nazwa protoko³u. Pusty ci¹g, jeœli protoko³u brak.
        /// </summary>
        public string ProtoName
        {
            get
            {
                // Reads Proto twice; the second access returns the cached object, so the database
                // is read at most once here.
                if (this.Proto == null)
                    return string.Empty;
                else
                    return Proto.ProtoName;
            }
        }


        /// <summary>
        /// Nazwa regu³y.
        /// </summary>
        public string RuleName
        {
            get { return ruleName; }
            set
            {
                SetChanged(ruleName, value);
                ruleName = value;
            }
        }


        /// <summary>
        /// Typ regu³y.
        /// </summary>
        public AVLUClientAclRuleType RuleType
        {
            get { return ruleType; }
            set
            {
                SetChanged(ruleType, value);
                ruleType = value;
            }
        }


        /// <summary>
        /// Adres IP Ÿród³a.
        /// </summary>
        public string SrcIp
        {
            get { return srcIp; }
            set
            {
                SetChanged(srcIp, value);
                srcIp = value;
            }
        }


        /// <summary>
        /// Maska adresu IP Ÿród³a.
        /// </summary>
        public string SrcIpMask
        {
            get { return srcIpMask; }
            set
            {
                SetChanged(srcIpMask, value);
                srcIpMask = value;
            }
        }


        #endregion

        #region Metody AVLUClientACL.


        /// <summary>
        /// Weryfikuje, czy obiekt AVLUClient zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsClientSet()
        {
            return client != null;
        }


        /// <summary>
        /// Weryfikuje, czy obiekt AVLUURIAccessProtocol zosta³ ju¿ za³adowany z bazy danych, lub czy obiekt zosta³ wyczyszczony (co równoznaczne z za³adowaniem).
        /// </summary>
        /// <returns></returns>
        public bool IsProtoSet()
        {
            return proto != null;
        }

        #endregion

        #region Metody przes³oniête Device.

        /// <summary>
        /// Zwraca nazwê tabeli, w której s¹ przechowywane w³aœciowoœci obiektu danej klasy.
        /// </summary>
        /// <returns></returns>
        public override string GetDBTableName()
        {
            return "SWD_DEV_AVLU_CLIENT_ACC_RULES";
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
            AVLUClientACL obj = new AVLUClientACL();

            CloneEntity(obj, readOnly);

            //---------------- W³aœciwoœci
            obj.clientId = this.clientId;
            if (this.IsClientSet())
            {
                if (readOnly)
                    obj.client = (AVLUClient)this.client.CloneReadOnly();
                else
                    obj.client = (AVLUClient)this.client.Clone();
            }

            // ProtoId is copied as is, including null.
            obj.protoId = this.protoId;
            if (this.IsProtoSet())
            {
                if (readOnly)
                    obj.proto = (AVLUURIAccessProtocol)this.proto.CloneReadOnly();
                else
                    obj.proto = (AVLUURIAccessProtocol)this.proto.Clone();
            }

            obj.ruleName = this.ruleName;
            obj.ruleType = this.ruleType;
            obj.srcIp = this.srcIp;
            obj.srcIpMask = this.srcIpMask;
            return obj;
        }
        #endregion
    }
}
