using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Obvetor.ObraTix.ObvetorHyperlinkManager
{
    /// <summary>
    /// Holds the registrations, parses links and runs one handler at a time, queueing links that
    /// arrive while disabled.
    /// </summary>
    public abstract class AbstractObvetorHyperlinkManager
    {
        private Registrations registeredActions;

        /// <summary>
        /// Konstruktor - inicjalizuje managera i dokonuje rejsestrację akcji dostępnych.
        /// </summary>
        public AbstractObvetorHyperlinkManager()
        {
            this.mtx = new Mutex();
            this.registeredActions = new Registrations();
            // Called from the base constructor, so an override runs before any field initialisers
            // of a derived class.
            DoRegistrations();
        }

        /// <summary>
        /// Rejestracja akcji.
        /// </summary>
        public abstract void DoRegistrations();

        /// <summary>
        /// Zwraca zarejestrowane akcje.
        /// </summary>
        protected Registrations Registered
        {
            get { return registeredActions; }
            set { registeredActions = value; }
        }

        /// <summary>
        /// Nazwa uri jaką obsługuje proces tj. swd.
        /// </summary>
        public String UriName
        {
            get { return ObvetorHyperlink.ObvetorHyperlinkPrefix; }
        }

        /// <summary>
        /// Czy aktywny mechanizm obsługiwania hyperlinków.
        /// </summary>
        private bool enabled;
        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                // Only a false-to-true change drains the queue; the drain runs before the flag is
                // set, and Open sets the flag itself.
                if (!this.enabled && value)
                    OpenFromQueue();
                this.enabled = value;
            }
        }

        /// <summary>
        /// Kolejka hyperlinków do wykonania.
        /// </summary>
        private Queue<ObvetorHyperlink> hyperlinkToExecuteQueue = new Queue<ObvetorHyperlink>();

        private Mutex mtx;


        /// <summary>
        /// Uruchomienie hyperlinka.
        /// </summary>
        /// <param name="obvetorHyperlinkUrl">Hyperlink do uruchomienia.</param>
        public void Open(String obvetorHyperlinkUrl)
        {
            Open(obvetorHyperlinkUrl, null);
        }

        /// <summary>
        /// Uruchomienie hyperlinka.
        /// </summary>
        /// <param name="obvetorHyperlinkUrl">Hyperlink do uruchomienia.</param>
        /// <param name="extraParams">Dodatkowe parametry przekazane do hyperlinka</param>
        public void Open(String obvetorHyperlinkUrl, IDictionary<String, String> extraParams)
        {
            var hyperlinkObject = ParseLink(obvetorHyperlinkUrl, extraParams);
            if (hyperlinkObject != null)
                Open(hyperlinkObject);
        }

        /// <summary>
        /// Zwraca obiekt akcji na podstawie zarejestrowanego obiektu typu akcji.
        /// </summary>
        /// <param name="registeredType">Zarejestrowany obiekt typu akcji.</param>
        /// <param name="hyperlinkObject">Hiperlink dla którego jest wywoływany konstruktor obiektu.</param>
        /// <returns>Obiekt akcji dla danego typu i obiektu hyperlinka.</returns>
        protected virtual IHyperlinkExecute GetInstanceObjectOfRegisteredAction(RegisteredType registeredType, ObvetorHyperlink hyperlinkObject)
        {
            // A handler type needs a public parameterless constructor for
            // Activator.CreateInstance.
            if (registeredType != null && registeredType.RegistredType!=null)
                return (IHyperlinkExecute)Activator.CreateInstance(registeredType.RegistredType);

            return null;
        }
        
        /// <summary>
        /// Procedura wywoływana, gdy jest więcej niż jeden zarejestrowany hiperlink pasujący do wywołania.
        /// </summary>
        /// <param name="foundedRegistrationTypes">Znalezione zarejestrowane typy odpowiadające wywołaniu.</param>
        /// <param name="hyperlinkObject">Wywołany obiekt hiperlinka.</param>
        /// <returns>Typ zarejestrowany, wybrany przez użytkownika.</returns>
        public virtual RegisteredType GetUserSelectedType(List<RegisteredType> foundedRegistrationTypes, ObvetorHyperlink hyperlinkObject)
        {
            // Default choice when several handlers match is the first registered; this also throws
            // on an empty list.
            return foundedRegistrationTypes[0];
        }

        /// <summary>
        /// Rejestruje akcję w managerze hyperlinków.
        /// </summary>
        /// <param name="action">Akcja przyjmowana przez mechanizm.</param>
        /// <param name="subAction">Wartość podakcji przyjmowana przez mechanizm.</param>
        /// <param name="registredTypeDescription">Opis zarejestrowanej rzeczy.</param>
        /// <typeparam name="T">Typ rejestrowany.</typeparam>
        public void RegisterAction<T>(HyperlinkAction action, HyperlinkSubAction subAction, String registredTypeDescription) where T : IHyperlinkExecute
        {
            this.registeredActions.Register<T>(action, subAction,registredTypeDescription);
        }

        /// <summary>
        /// Parsuje stringa i tworzy na jego podstawie obiekt hyperlinka, jeżeli jest dobrze zbudowany.
        /// </summary>
        /// <param name="obvetorHyperlinkUrl">Hyperlink do spraqrdzenia i praeasowania.</param>
        /// <param name="extraParams">Parametry dodatkowe przy parsowaniu, dodredne do stworzonego hyperlinka.</param>
        /// <returns>Obiekt hyperlinka OBVETOR lub null.</returns>
        protected virtual ObvetorHyperlink ParseLink(String obvetorHyperlinkUrl,IDictionary<String, String> extraParams)
        {
            Uri uri = new Uri(obvetorHyperlinkUrl);
            if (uri.IsWellFormedOriginalString() && uri.Scheme.StartsWith(ObvetorHyperlink.ObvetorHyperlinkPrefix.Remove(ObvetorHyperlink.ObvetorHyperlinkPrefix.Length-3)))
            {
                // A link holding nothing after the prefix gives null.
                if (obvetorHyperlinkUrl.StartsWith(ObvetorHyperlink.ObvetorHyperlinkPrefix) && obvetorHyperlinkUrl.Length>ObvetorHyperlink.ObvetorHyperlinkPrefix.Length)
                {                    
                    HyperlinkAction action;
                    HyperlinkSubAction subaction = HyperlinkSubAction.None;
                    // Extra parameters share the caller's dictionary, so parsed pairs are added
                    // into it.
                    IDictionary<String, String> parameters = extraParams;
                    if (!obvetorHyperlinkUrl.Contains("?"))
                    {
                        //wyciągnij akcję nie poda akcji
                        String actionString = uri.Host;
                        var actionNames = Enum.GetNames(typeof(HyperlinkAction));
                        bool containedInActionNames = false;
                        foreach (var actionNameItem in actionNames)
                        {
                            if (actionNameItem.ToUpper().Equals(actionString.ToUpper()))
                                containedInActionNames = true;
                        }
                        if(!containedInActionNames)
                            return null;
                        action = (HyperlinkAction)Enum.Parse(typeof(HyperlinkAction), actionString, true);
                    }
                    else
                    {
                        //wyciągnij akcję - jeżeli poda akcję
                        String actionString = uri.Host;
                        //sprawdź, czy akcja ma wartość realną
                        var actionNames = Enum.GetNames(typeof(HyperlinkAction));
                        bool containedInActionNames = false;
                        foreach (var actionNameItem in actionNames)
                        {
                            if (actionNameItem.ToUpper().Equals(actionString.ToUpper()))
                                containedInActionNames = true;
                        }
                        if (!containedInActionNames)
                            return null;

                        action = (HyperlinkAction)Enum.Parse(typeof(HyperlinkAction), actionString,true);
                        //wyciągnij subaction jeżeli podana
                        if (obvetorHyperlinkUrl.Contains("?subaction=") && !obvetorHyperlinkUrl.Contains("&"))
                        {
                            // ?subaction=none
                            if (!Enum.TryParse(obvetorHyperlinkUrl.Substring(obvetorHyperlinkUrl.IndexOf("?subaction=") + 11), true, out subaction))
                                return null;
                        }
                        if (obvetorHyperlinkUrl.Contains("?subaction=") && obvetorHyperlinkUrl.Contains("&"))
                        {
                            int startSubaction = obvetorHyperlinkUrl.IndexOf("?subaction=") + 11;
                            // ?subaction=Edit&parametr=xxx
                            if (!Enum.TryParse(obvetorHyperlinkUrl.Substring(startSubaction,obvetorHyperlinkUrl.IndexOf("&") - startSubaction), true, out subaction))
                                return null;
                        }
                        //wyciągnij parametry
                        if (obvetorHyperlinkUrl.Contains("&") || (!obvetorHyperlinkUrl.Contains("?subaction=") && obvetorHyperlinkUrl.Contains("=")))
                        {
                            //wyciagnij tylko parametry podane
                            int startActionIndex = obvetorHyperlinkUrl.IndexOf("&");
                            // With no "?subaction=", parsing starts at "?" so the first pair after
                            // it is read too.
                            if(!obvetorHyperlinkUrl.Contains("?subaction="))
                                startActionIndex = obvetorHyperlinkUrl.IndexOf("?");

                            if (parameters == null)
                                parameters = new Dictionary<string, string>();

                            var nextEqualIndex = obvetorHyperlinkUrl.IndexOf("=", startActionIndex);
                            var parametrName = String.Empty;
                            var parametrValue = String.Empty;
                            // Each pass reads one "name=value" pair ending at the next "&"; the
                            // last pair, running to the end, is read after the loop.
                            while (startActionIndex < obvetorHyperlinkUrl.LastIndexOf("&"))
                            {
                                parametrName = obvetorHyperlinkUrl.Substring(startActionIndex + 1, nextEqualIndex - startActionIndex - 1);
                                startActionIndex = obvetorHyperlinkUrl.IndexOf("&", startActionIndex + 1);
                                parametrValue = obvetorHyperlinkUrl.Substring(nextEqualIndex + 1, startActionIndex - nextEqualIndex - 1);
                                nextEqualIndex = obvetorHyperlinkUrl.IndexOf("=", nextEqualIndex + 1);
                                // A repeated name makes Dictionary.Add throw.
                                parameters.Add(parametrName, parametrValue);
                            }
                            parametrName = obvetorHyperlinkUrl.Substring(startActionIndex + 1, nextEqualIndex - startActionIndex - 1);
                            parametrValue = obvetorHyperlinkUrl.Substring(nextEqualIndex + 1);
                            parameters.Add(parametrName, parametrValue);
                        }
                    }
                    return new ObvetorHyperlink(action, subaction, parameters, obvetorHyperlinkUrl);
                }
            }
            return null;
        }


        /// <summary>
        /// Metoda uruchamia hyperlinka.
        /// </summary>
        /// <param name="hyperlinkObject">Hyperlink do przetworzenia.</param>
        private void Open(ObvetorHyperlink hyperlinkObject,bool fromQueue)
        {
            try
            {
                mtx.WaitOne();
                // Queued links skip the enabled check because they are drained while the flag is
                // still false.
                if (!this.Enabled && !fromQueue)
                {
                    this.hyperlinkToExecuteQueue.Enqueue(hyperlinkObject);
                    return;
                }
                // Setting Enabled from true to false does not drain the queue.
                Enabled = false;
            }
            finally
            {
                mtx.ReleaseMutex();
            }
            try
            {
            // Throws when nothing is registered for the action and sub-action.
            var somethingToExecute = this.registeredActions.GetRegisteredTypes(hyperlinkObject.Action, hyperlinkObject.SubAction);
            RegisteredType registType = null;
            if (somethingToExecute.Count == 1)
                registType = somethingToExecute[0];
            else
                registType = this.GetUserSelectedType(somethingToExecute, hyperlinkObject);
            if (registType != null)
                OpenRegisteredType(registType, hyperlinkObject);
            
            }
            finally
            {
            try
            {
                mtx.WaitOne();
                // Turning Enabled back on drains the next queued link, so queued links run one
                // after another through this recursion.
                this.Enabled = true;
            }
            finally
            {
                mtx.ReleaseMutex();
            }
            }
        }

        /// <summary>
        /// Uruchomienie hiperlinka
        /// </summary>
        private void Open(ObvetorHyperlink hyperlinkObject)
        {
            this.Open(hyperlinkObject, false);
        }

        /// <summary>
        /// Uruchomienie zarejestrowanego typu.
        /// </summary>
        /// <param name="registeredType">Zarejestrowany typ obsługiwany przez Uri.</param>
        /// <param name="hyperlinkObject">Hiperlink do uruchomienia.</param>
        protected void OpenRegisteredType(RegisteredType registeredType, ObvetorHyperlink hyperlinkObject)
        {
            var registredTypes = this.registeredActions.GetRegisteredTypes(hyperlinkObject.Action, hyperlinkObject.SubAction);
            // Runs the chosen type only if it is still registered for this action and sub-action.
            if (registredTypes.Count > 0 && registredTypes.Where(rt => rt.RegistredType == registeredType.RegistredType).FirstOrDefault() != null)
            {
                var obj = this.GetInstanceObjectOfRegisteredAction(registeredType, hyperlinkObject);
                if (obj != null)
                    obj.ExecuteLink(hyperlinkObject);
            }
        }

        /// <summary>
        /// Wykonanie hyperlinków znajdujących się w kolejce.
        /// </summary>
        private void OpenFromQueue()
        {
            if (this.hyperlinkToExecuteQueue.Count > 0)
            {
                // Only one link is taken here; the rest follow as each finished link re-enables
                // handling.
                this.Open(this.hyperlinkToExecuteQueue.Dequeue(), true);
            }
        }

        #region Klasy pomocnicze
        /// <summary>
        /// Klasa oraz metody rejestrujące typy wykonujące procedury dla hiperlinków.
        /// </summary>
        protected class Registrations
        {
            /// <summary>
            /// Rejesruje obiekt działający dla typu i podtypu w danych.
            /// </summary>
            /// <param name="action">Typ akcji, która ma być obsługiwana.</param>
            /// <param name="subAction">Typ podakcji, która ma być obsługiwana.</param>
            /// <param name="registredTypeDescription">Opis rejestrowanego typu.</param>
            /// <typeparam name="T">Obiekt, który wykonuje akcję.</typeparam>
            public void Register<T>(HyperlinkAction action, HyperlinkSubAction subAction, String registredTypeDescription) where T : IHyperlinkExecute
            {
                if (!this.registrations.ContainsKey(action))
                {
                    Dictionary<HyperlinkSubAction, List<RegisteredType>> subRegisters = new Dictionary<HyperlinkSubAction, List<RegisteredType>>();
                    this.registrations.Add(action, subRegisters);
                }
                if (!this.registrations[action].ContainsKey(subAction))
                {
                    List<RegisteredType> registeredList = new List<RegisteredType>();
                    this.registrations[action].Add(subAction, registeredList);
                }
                // Registering the same type twice adds a duplicate entry, which
                // GetUserSelectedType then sees as two matches.
                this.registrations[action][subAction].Add(new RegisteredType(typeof(T), registredTypeDescription));
            }

            /// <summary>
            /// Metoda zwracająca zarejestrowany typ.
            /// </summary>
            /// <param name="action">Rejestrowana akcja.</param>
            /// <param name="subAction">Rejestrowana podakcja.</param>
            /// <returns>Zarejestrowany typ dla danej akcji.</returns>
            public List<RegisteredType> GetRegisteredTypes(HyperlinkAction action, HyperlinkSubAction subAction)
            {
                if (registrations.ContainsKey(action) && registrations[action] != null && registrations[action].ContainsKey(subAction) && registrations[action][subAction] != null)
                {
                    return this.registrations[action][subAction];
                }
                throw new NotImplementedException(String.Format("Nie znaleziono zarejestrowanego typu dla akcji {0} podakcji {1}. ",Enum.GetName(typeof(HyperlinkAction),action),Enum.GetName(typeof(HyperlinkSubAction),subAction)));
            }

            private Dictionary<HyperlinkAction, Dictionary<HyperlinkSubAction, List<RegisteredType>>> registrations = new Dictionary<HyperlinkAction, Dictionary<HyperlinkSubAction, List<RegisteredType>>>();
        } 
        #endregion
    }

    /// <summary>
    /// Zarejestrowany obiekt.
    /// </summary>
    public class RegisteredType
    {
        private Type registredType;

        public string RegistredTypeDecsription
        {
            get { return registredTypeDecsription; }
        }

        private String registredTypeDecsription;

        public Type RegistredType
        {
            get { return registredType; }
        }

        public RegisteredType(Type registredType, String registredTypeDecsription)
        {
            this.registredType = registredType;
            this.registredTypeDecsription = registredTypeDecsription;
        }
    }
}
