/*
 * Builds a system message that asks another unit to dispatch one of three things for an incident:
 * a single BSIS element, a number of elements from a KatSS category, or an OO/GS reserve. Every
 * value is stored as a named attribute through the Set*Attribute calls and read back from
 * Attributes. Each constructor first fills fixed header fields. It then checks and stores the
 * fields for the chosen subtype, writes a Polish title and content, and calls Save.
 * GetMsgHyperlinks either takes links from the content text or builds fixed links from the stored
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Reserves;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// Wiadomości systemowa - żądanie dyspozycji
    /// </summary>
    public class MsgSysReqDispatch : MsgBaseMessage, IMsgHyperlinkContainer
    {
        /// <summary>
        /// zmienna przechowujące przetworzone linki
        /// </summary>
        Dictionary<string, string> links;

        /// <summary>
        /// konstruktor
        /// </summary>
        public MsgSysReqDispatch()
            : base()
        { }

        /// <summary>
        /// konstruktor wiadomości do przekazania przez "szeptuchę"
        /// </summary>
        /// <param name="msg"></param>
        public MsgSysReqDispatch(MsgSysReqDispatch msg)
        {
            // The copy constructor takes the message type from the source but makes the logged-in
            // user's unit the sender, so the copy is attributed to the unit passing it on.
            // Priority and both confirmation flags are set to fixed values rather than copied.
            MessageTypeId = msg.MessageTypeId;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = (long)MessagePriorityEnum.PRIORITY_1;
            ConfirmExecution = true;
            ConfirmRead = true;
            SenderOuId = LoggedUser.OU.Id;

            // The incident, subtype, original request id and original requesting unit are copied
            // unchanged, so the link back to the first request in the chain survives each
            // hand-over.
            IncidentId = msg.IncidentId;
            DispatchSubType = msg.DispatchSubType;
            OriginalReqId = msg.OriginalReqId;
            OriginalReqOuId = msg.OriginalReqOuId;
            IncidentHandlingOuId = msg.IncidentHandlingOuId;

            // ID odwodu to pierwszy sprawdzany parametr - gdy jest dostępny to przepisujemy wszystkie parametry odwodu
            if (msg.ReserveId.HasValue)
            {
                // Reserve fields are copied whenever the source has a reserve id, whatever its
                // subtype, so a BSIS request made in answer to a reserve request keeps its reserve
                // details. The coordinate setters ignore null, so missing coordinates stay absent.
                ReserveId = msg.ReserveId.Value;
                ReserveLatitidue = msg.ReserveLatitidue;
                ReserveLongitude = msg.ReserveLongitude;
                ReserveDirection = msg.ReserveDirection;
                ReserveDelay = msg.ReserveDelay;
                ReserveCheckInSpot = msg.ReserveCheckInSpot;
            }

            // Only the fields that belong to the source's subtype are copied. The BSIS and KatSS
            // getters read LongVal.Value, so the source must hold those attributes for its
            // subtype.
            switch (msg.DispatchSubType)
            {
                case DispatchSubTypes.BSIS:
                    BsisId = msg.BsisId;
                    BsisOperatorOuId = msg.BsisOperatorOuId;
                    break;
                case DispatchSubTypes.KATSS:
                    KatSsId = msg.KatSsId;
                    KatSsCount = msg.KatSsCount;
                    break;
                // For OO/GS the reserve fields are written a second time. When the source had a
                // reserve id, these are the same values already set above.
                case DispatchSubTypes.OO_GS:
                    ReserveCheckInSpot = msg.ReserveCheckInSpot;
                    ReserveDelay = msg.ReserveDelay;
                    ReserveDirection = msg.ReserveDirection;
                    ReserveId = msg.ReserveId;
                    if (msg.ReserveLatitidue.HasValue)
                    {
                        ReserveLatitidue = msg.ReserveLatitidue.Value;
                    }
                    if (msg.ReserveLongitude.HasValue)
                    {
                        ReserveLongitude = msg.ReserveLongitude.Value;
                    }
                    break;
            }

            // Title and content are copied as text, not rebuilt, so they still name the unit and
            // user that sent the first message.
            MessageTitle = msg.MessageTitle;
            MessageContent = msg.MessageContent;

            // Save stores the message as part of construction, so creating the object also
            // persists it.
            Save();
        }

        /// <summary>
        /// konstruktor nowego żądania dyspozycji
        /// </summary>
        /// <param name="dispatchType">typ żądania</param>
        /// <param name="ksis">dla żądań typu KatSIS - nazwa kategorii</param>
        /// <param name="ksisCount">dla żądań typu KatSIS - ilość elementów w danej kategorii KatSIS</param>
        /// <param name="bsis">dla żądań typu BSIS - identyfikator elementu BSIS</param>
        /// <param name="reserve">dla żądań typu ODWOD - nazwa ODWODU/GS</param>
        /// <param name="reserveDirection">dla żądań typu ODWOD - kierunek formowania</param>
        /// <param name="reserveCheckInSpot">dla żądań typu ODWOD - punkt zbiórki</param>
        /// <param name="reserveDelay">dla żądań typu ODWOD - ilość minut opóźnienia</param>
        /// <param name="reserveLatitude">dla żądań typu OODWOD - szerokość geograficzna</param>
        /// <param name="reserveLongitude">dla żądań typu OODWOD - długość geograficzna</param>
        /// <param name="incident">zdarzenie w ramach którego wystosowane jest żądanie</param>
        /// <param name="originalReqId">identyfikator oryginalnego żądania (z jednostki do której wysyłane jest żądanie)</param>
        public MsgSysReqDispatch(DispatchSubTypes dispatchType, BSISCatSSDictionaryValue ksis, long? ksisCount, BSISElement bsis, Reserve reserve, string reserveDirection, string reserveCheckInSpot, string reserveDelay, double? reserveLatitude, double? reserveLongitude, Incident incident, long? originalReqId, long? originalReqOuId, long? originalMessageId, List<BSISElement> dispatchedBsis)
            : base()
        {
            // Every new request gets the same header: type BSIS_DISPATCH_REQ, plain text, priority
            // 1, and both read and execution confirmation requested.
            MessageTypeId = (long)MessageTypeEnum.BSIS_DISPATCH_REQ;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = (long)MessagePriorityEnum.PRIORITY_1;
            // OriginalMessageId is written only when a value is passed; otherwise the attribute is
            // not touched.
            if (originalMessageId.HasValue)
            {
                OriginalMessageId = originalMessageId.Value;
            }
            ConfirmExecution = true;
            ConfirmRead = true;
            SenderOuId = LoggedUser.OU.Id;

            // incident must not be null, because its Id and HandlingOuId are read with no check.
            IncidentId = incident.Id;
            DispatchSubType = dispatchType;
            // With no originalReqId, the request counts as its own original and takes this
            // message's Id. The requesting unit likewise defaults to the logged-in user's unit.
            // For example, a first request from unit 12 with both ids null stores OriginalReqOuId
            // 12, and a later request passing originalReqOuId 12 keeps 12.
            OriginalReqId = (originalReqId.HasValue ? originalReqId.Value : Id);
            OriginalReqOuId = (originalReqOuId.HasValue ? originalReqOuId.Value : LoggedUser.OUId);
            IncidentHandlingOuId = incident.HandlingOuId;

            // This first switch checks the arguments each subtype needs and stores its ids. A
            // missing argument throws before anything is saved. A subtype not listed here gets no
            // subtype fields and, in the second switch, no title or content.
            switch (dispatchType)
            {
                case DispatchSubTypes.BSIS:
                    // A BSIS request needs the element itself, because both its id and its
                    // operator unit are taken from it.
                    if (bsis == null)
                    {
                        throw new Exception("Błędnie stworzone żądanie dyspozycji BSIS");
                    }
                    BsisId = bsis.Id;
                    // An element with no state takes its user unit as operator, the unit the list
                    // of dispatched elements below shows for such an element.
                    BsisOperatorOuId = bsis.BsisState != null ? bsis.BsisState.OperatorOuId : bsis.UserOuId;
                    // jeżeli utworzone w ramach żądania będącego odpowiedzią na żądanie odwodu to mogą
                    // być przekazane te parametry (tzn. gdy Reserve != null to odpowiedź na żądanie odwodu)
                    if (reserve != null)
                    {
                        ReserveCheckInSpot = reserveCheckInSpot;
                        ReserveDelay = reserveDelay;
                        ReserveDirection = reserveDirection;
                        ReserveId = reserve.Id;
                        if (reserveLatitude.HasValue) { ReserveLatitidue = reserveLatitude.Value; }
                        if (reserveLongitude.HasValue) { ReserveLongitude = reserveLongitude.Value; }
                    }
                    break;
                case DispatchSubTypes.KATSS:
                    // A KatSS request needs both the category and a count. The count is stored as
                    // given, with no check of its range, so zero passes.
                    if (ksis == null || !ksisCount.HasValue)
                    {
                        throw new Exception("Błędnie stworzone żądanie dyspozycji KatSIS");
                    }
                    KatSsId = ksis.Id;
                    KatSsCount = ksisCount.Value;
                    break;
                case DispatchSubTypes.OO_GS:
                    // An OO/GS request needs the reserve. Direction, check-in spot and delay are
                    // stored even when null, while coordinates are stored only when present.
                    if (reserve == null)
                    {
                        throw new Exception("Błędnie stworzone żądanie dyspozycji OO/GS");
                    }
                    ReserveCheckInSpot = reserveCheckInSpot;
                    ReserveDelay = reserveDelay;
                    ReserveDirection = reserveDirection;
                    ReserveId = reserve.Id;
                    if (reserveLatitude.HasValue) { ReserveLatitidue = reserveLatitude.Value; }
                    if (reserveLongitude.HasValue) { ReserveLongitude = reserveLongitude.Value; }
                    break;
            }

            // The second switch writes the title and content. It depends on the first switch
            // having already rejected missing arguments, for example a null bsis for BSIS.
            switch (dispatchType)
            {
                case DispatchSubTypes.BSIS:
                    // A BSIS request with no reserve gets the short text. With a reserve it is
                    // read as an answer to a reserve request and gets a detailed list.
                    if (reserve == null)
                    {
                        MessageTitle = string.Format("Żądania zadysponowania sprzętu BSIS otrzymane z {0}.", LoggedUser.OU.Name);
                        MessageContent = string.Format("Z jednostki {1} ({2}) wysłano żądanie zadysponowania sprzętu BSIS. Żądanie dotyczy {0}.", bsis.Name, LoggedUser.OU.Name, LoggedUser.UserName);
                    }
                    else
                    {
                        MessageTitle = string.Format("Żądania zadysponowania sprzętu BSIS otrzymane z {0}.", LoggedUser.OU.Name);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("Z jednostki {1} ({2}) wysłano żądanie zadysponowania sprzętu BSIS ", bsis.Name, LoggedUser.OU.Name, LoggedUser.UserName);
                        sb.AppendFormat("w ramach Odwodu Operacyjnego lub Grupy Specjalnej \"{0}\". Żądanie dotyczy {1}. ", reserve.ReserveName, bsis.Name);
                        sb.AppendFormat("Szczegóły dyspozycji:{0}", Environment.NewLine);
						sb.AppendFormat(" -SIS: {0}{1}", bsis.Name, Environment.NewLine);
						// The operator line appears only when the element has a state. The nominal
						// operator is added only when it differs from the current operator.
						if (bsis.BsisState != null)
						{
							sb.AppendFormat(" -operator: {0}{1}", bsis.BsisState.OperatorOU.Name, Environment.NewLine);
							if (bsis.BsisState.NominalOperatorOuId != bsis.BsisState.OperatorOuId)
							{
								sb.AppendFormat(" -nominalny operator: {0}{1}", bsis.BsisState.NominalOperatorOU.Name, Environment.NewLine);
							}
						}
                        // {3} is the shared line break for the three lines. Direction, check-in
                        // spot and delay are printed as passed, so a null prints as empty text.
                        sb.AppendFormat(" -kierunek formowania: {0}{3} -miejsce formowania: {1}{3} -czas formowania: {2}{3}", 
                                        reserveDirection, reserveCheckInSpot, reserveDelay, 
                                        Environment.NewLine);
                        // This reads the stored properties, not the parameters, so a coordinate
                        // that was not passed prints as "<nieokreślona>". Present values are
                        // formatted by StandardOperations.CoordinatesDoubleToString.
                        sb.AppendFormat(" -długość geograficzna: {0}{2} -szerokość geograficzna: {1}{2}", 
                            ReserveLongitude.HasValue ? StandardOperations.CoordinatesDoubleToString(ReserveLongitude.Value) : "<nieokreślona>", 
                            ReserveLatitidue.HasValue ? StandardOperations.CoordinatesDoubleToString(ReserveLatitidue.Value) : "<nieokreślona>",
                            Environment.NewLine);

                        MessageContent = sb.ToString();
                    }
                    break;
                case DispatchSubTypes.KATSS:
                    MessageTitle = string.Format("Żądania zadysponowania kategorii SiS otrzymane z {0}.", LoggedUser.OU.Name);
                    // {4} is the incident number and {0} is the category path from
                    // GetCategoryPath. The count is printed from the nullable parameter, which the
                    // first switch has already required.
                    MessageContent = string.Format("Z jednostki {1} ({2}) wysłano żądanie zadysponowania kategorii SiS do zdarzenia nr: {4}. Żądanie dotyczy {0} w ilości {3}.", ksis.GetCategoryPath(), LoggedUser.OU.Name, LoggedUser.UserName, ksisCount, incident.IncidentNo);
                     
                    // Only this overload adds the list of already dispatched elements. A null or
                    // empty list leaves the content as the single sentence above.
                    if (dispatchedBsis != null && dispatchedBsis.Count > 0) {
                       StringBuilder bsisdis = new StringBuilder();
                        
                        // AppendLine with a line break as its text adds a blank line, which
                        // separates the list from the request sentence.
                        bsisdis.AppendLine(Environment.NewLine);
                        // The heading line is stamped with business time in dd-MM-yyyy HH:mm:ss
                        // format, then the logged-in unit's name and its BSIS user name.
                        bsisdis.AppendLine(string.Format("{0} {1} ({2}) zadysponowano do zdarzenia:",
                                                DataFramework.GetBusinessTime().ToString("dd-MM-yyyy HH:mm:ss"),
                            LoggedUser.OU.Name, LoggedUser.User.BSISUser.Name));
                        
                       foreach (BSISElement el in dispatchedBsis ) {
                       // Each line shows the element name, then its cryptonym after a space if
                       // there is one, then a unit: the temporary user unit when the element has a
                       // state, otherwise its user unit. For example, an element "A" with
                       // cryptonym "K1" and no state gives "- A K1 z jednostki " followed by its
                       // user unit's name.
                       bsisdis.AppendLine(string.Format("- {0}{1} z jednostki {2}",
                           el.Name, 
                           string.IsNullOrEmpty(el.Cryptonym) ? string.Empty : " " +  el.Cryptonym,
                           el.BsisState == null ? el.UserOU.Name : el.BsisState.TemporaryUserOU.Name
                           )); }

                       // The list is appended after the request sentence, so the content is the
                       // sentence, a blank line, the heading and one line per element.
                       MessageContent = MessageContent + bsisdis.ToString();

                    }
                    
                    break;
                case DispatchSubTypes.OO_GS:
                    MessageTitle = string.Format("Żądania zadysponowania Odwodu Operacyjnego / Grupy Specjalnej otrzymane z {0}.", LoggedUser.OU.Name);
                    // The OO/GS text names only the reserve; the direction, check-in spot and
                    // coordinates stored above are not repeated in the content.
                    MessageContent = string.Format("Z jednostki {1} ({2}) wysłano żądanie zadysponowania Odwodu Operacyjnego / Grupy Specjalnej {0}.", reserve.ReserveName, LoggedUser.OU.Name, LoggedUser.UserName);
                    break;
            }

            // The message is persisted only after the content is complete, so a validation
            // exception above leaves nothing saved.
            Save();
        }

        /// <summary>
        /// konstruktor nowego żądania dyspozycji bez listy zadysponowanych elementów BSIS
        /// </summary>
        /// <param name="dispatchType">typ żądania</param>
        /// <param name="ksis">dla żądań typu KatSIS - nazwa kategorii</param>
        /// <param name="ksisCount">dla żądań typu KatSIS - ilość elementów w danej kategorii KatSIS</param>
        /// <param name="bsis">dla żądań typu BSIS - identyfikator elementu BSIS</param>
        /// <param name="reserve">dla żądań typu ODWOD - nazwa ODWODU/GS</param>
        /// <param name="reserveDirection">dla żądań typu ODWOD - kierunek formowania</param>
        /// <param name="reserveCheckInSpot">dla żądań typu ODWOD - punkt zbiórki</param>
        /// <param name="reserveDelay">dla żądań typu ODWOD - ilość minut opóźnienia</param>
        /// <param name="reserveLatitude">dla żądań typu OODWOD - szerokość geograficzna</param>
        /// <param name="reserveLongitude">dla żądań typu OODWOD - długość geograficzna</param>
        /// <param name="incident">zdarzenie w ramach którego wystosowane jest żądanie</param>
        /// <param name="originalReqId">identyfikator oryginalnego żądania (z jednostki do której wysyłane jest żądanie)</param>
        public MsgSysReqDispatch(DispatchSubTypes dispatchType, BSISCatSSDictionaryValue ksis, 
            long? ksisCount, BSISElement bsis, Reserve reserve, string reserveDirection, 
            string reserveCheckInSpot, string reserveDelay, double? reserveLatitude, 
            double? reserveLongitude, Incident incident, long? originalReqId, 
            long? originalReqOuId, long? originalMessageId)
            : base()
        {
            // This overload repeats the previous constructor step for step, without the
            // dispatched-element list, so any change to checks, fields or texts has to be made in
            // both.
            MessageTypeId = (long)MessageTypeEnum.BSIS_DISPATCH_REQ;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = (long)MessagePriorityEnum.PRIORITY_1;
            if (originalMessageId.HasValue)
            {
                OriginalMessageId = originalMessageId.Value;
            }
            ConfirmExecution = true;
            ConfirmRead = true;
            SenderOuId = LoggedUser.OU.Id;

            IncidentId = incident.Id;
            DispatchSubType = dispatchType;
            // As in the other overload, a request with no originalReqId becomes its own original,
            // and the requesting unit defaults to the logged-in user's unit.
            OriginalReqId = (originalReqId.HasValue ? originalReqId.Value : Id);
            OriginalReqOuId = (originalReqOuId.HasValue ? originalReqOuId.Value : LoggedUser.OUId);
            IncidentHandlingOuId = incident.HandlingOuId;

            switch (dispatchType)
            {
                case DispatchSubTypes.BSIS:
                    if (bsis == null)
                    {
                        throw new Exception("Błędnie stworzone żądanie dyspozycji BSIS");
                    }
                    BsisId = bsis.Id;
                    BsisOperatorOuId = bsis.BsisState != null ? bsis.BsisState.OperatorOuId : bsis.UserOuId;
                    // jeżeli utworzone w ramach żądania będącego odpowiedzią na żądanie odwodu to mogą
                    // być przekazane te parametry (tzn. gdy Reserve != null to odpowiedź na żądanie odwodu)
                    if (reserve != null)
                    {
                        ReserveCheckInSpot = reserveCheckInSpot;
                        ReserveDelay = reserveDelay;
                        ReserveDirection = reserveDirection;
                        ReserveId = reserve.Id;
                        if (reserveLatitude.HasValue) { ReserveLatitidue = reserveLatitude.Value; }
                        if (reserveLongitude.HasValue) { ReserveLongitude = reserveLongitude.Value; }
                    }
                    break;
                case DispatchSubTypes.KATSS:
                    if (ksis == null || !ksisCount.HasValue)
                    {
                        throw new Exception("Błędnie stworzone żądanie dyspozycji KatSIS");
                    }
                    KatSsId = ksis.Id;
                    KatSsCount = ksisCount.Value;
                    break;
                case DispatchSubTypes.OO_GS:
                    if (reserve == null)
                    {
                        throw new Exception("Błędnie stworzone żądanie dyspozycji OO/GS");
                    }
                    ReserveCheckInSpot = reserveCheckInSpot;
                    ReserveDelay = reserveDelay;
                    ReserveDirection = reserveDirection;
                    ReserveId = reserve.Id;
                    if (reserveLatitude.HasValue) { ReserveLatitidue = reserveLatitude.Value; }
                    if (reserveLongitude.HasValue) { ReserveLongitude = reserveLongitude.Value; }
                    break;
            }

            switch (dispatchType)
            {
                case DispatchSubTypes.BSIS:
                    // The texts match the other overload exactly, so a message looks the same
                    // whichever constructor built it.
                    if (reserve == null)
                    {
                        MessageTitle = string.Format("Żądania zadysponowania sprzętu BSIS otrzymane z {0}.", LoggedUser.OU.Name);
                        MessageContent = string.Format("Z jednostki {1} ({2}) wysłano żądanie zadysponowania sprzętu BSIS. Żądanie dotyczy {0}.", bsis.Name, LoggedUser.OU.Name, LoggedUser.UserName);
                    }
                    else
                    {
                        MessageTitle = string.Format("Żądania zadysponowania sprzętu BSIS otrzymane z {0}.", LoggedUser.OU.Name);
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("Z jednostki {1} ({2}) wysłano żądanie zadysponowania sprzętu BSIS ", bsis.Name, LoggedUser.OU.Name, LoggedUser.UserName);
                        sb.AppendFormat("w ramach Odwodu Operacyjnego lub Grupy Specjalnej \"{0}\". Żądanie dotyczy {1}. ", reserve.ReserveName, bsis.Name);
                        sb.AppendFormat("Szczegóły dyspozycji:{0}", Environment.NewLine);
                        sb.AppendFormat(" -SIS: {0}{1}", bsis.Name, Environment.NewLine);
                        if (bsis.BsisState != null)
                        {
                            sb.AppendFormat(" -operator: {0}{1}", bsis.BsisState.OperatorOU.Name, Environment.NewLine);
                            if (bsis.BsisState.NominalOperatorOuId != bsis.BsisState.OperatorOuId)
                            {
                                sb.AppendFormat(" -nominalny operator: {0}{1}", bsis.BsisState.NominalOperatorOU.Name, Environment.NewLine);
                            }
                        }
                        sb.AppendFormat(" -kierunek formowania: {0}{3} -miejsce formowania: {1}{3} -czas formowania: {2}{3}",
                                        reserveDirection, reserveCheckInSpot, reserveDelay,
                                        Environment.NewLine);
                        sb.AppendFormat(" -długość geograficzna: {0}{2} -szerokość geograficzna: {1}{2}",
                            ReserveLongitude.HasValue ? StandardOperations.CoordinatesDoubleToString(ReserveLongitude.Value) : "<nieokreślona>",
                            ReserveLatitidue.HasValue ? StandardOperations.CoordinatesDoubleToString(ReserveLatitidue.Value) : "<nieokreślona>",
                            Environment.NewLine);

                        MessageContent = sb.ToString();
                    }
                    break;
                case DispatchSubTypes.KATSS:
                    MessageTitle = string.Format("Żądania zadysponowania kategorii SiS otrzymane z {0}.", LoggedUser.OU.Name);
                    // Here the KatSS content ends with the request sentence, with no list of
                    // dispatched elements.
                    MessageContent = string.Format("Z jednostki {1} ({2}) wysłano żądanie zadysponowania kategorii SiS do zdarzenia nr: {4}. Żądanie dotyczy {0} w ilości {3}.", ksis.GetCategoryPath(), LoggedUser.OU.Name, LoggedUser.UserName, ksisCount, incident.IncidentNo);
                    break;
                case DispatchSubTypes.OO_GS:
                    MessageTitle = string.Format("Żądania zadysponowania Odwodu Operacyjnego / Grupy Specjalnej otrzymane z {0}.", LoggedUser.OU.Name);
                    MessageContent = string.Format("Z jednostki {1} ({2}) wysłano żądanie zadysponowania Odwodu Operacyjnego / Grupy Specjalnej {0}.", reserve.ReserveName, LoggedUser.OU.Name, LoggedUser.UserName);
                    break;
            }

            // The message is saved only after every attribute and the text have been set.
            Save();
        }



        /// <summary>
        /// typ żądania dyspozycji
        /// </summary>
        public DispatchSubTypes DispatchSubType { get { return (DispatchSubTypes)Attributes["dispatchSubType"].LongVal.Value; } set { SetLongAttribute("dispatchSubType", (long)value); } }

        /// <summary>
        /// identyfikator jednostki prowadzącej zdarzenie
        /// </summary>
        public long IncidentHandlingOuId { get { return Attributes["incidentHandlingOuId"].LongVal.Value; } set { SetLongAttribute("incidentHandlingOuId", value); } }

        /// <summary>
        /// identyfikator zdarzenia w odpowiedzi na które wysyłane jest żądanie
        /// </summary>
        public long IncidentId { get { return Attributes["incidentId"].LongVal.Value; } set { SetLongAttribute("incidentId", value); } }

        /// <summary>
        /// identyfikator oryginalnego żądania
        /// (z jednostki do której wysyłane jest żądanie)
        /// </summary>
        public long OriginalReqId { get { return Attributes["originalReqId"].LongVal.Value; } set { SetLongAttribute("originalReqId", value); } }

        /// <summary>
        /// Identyfikator OU z jakiej przyszło oryginalnie żądanie
        /// </summary>
        public long OriginalReqOuId { get { return Attributes["originalReqOuId"].LongVal.Value; } set { SetLongAttribute("originalReqOuId", value); } }

        /// <summary>
        /// dla żądań KatSIS
        /// identyfikator kategorii KatSIS
        /// </summary>
        public long KatSsId { get { return Attributes["katSsId"].LongVal.Value; } set { SetLongAttribute("katSsId", value); } }

        /// <summary>
        /// dla żądań KatSIS
        /// ilość elementów KatSIS w danej kategorii
        /// </summary>
        public long KatSsCount { get { return Attributes["katSsCount"].LongVal.Value; } set { SetLongAttribute("katSsCount", value); } }

        /// <summary>
        /// dla żądań BSIS
        /// identyfikator elementu BSIS
        /// </summary>
        public long BsisId { get { return Attributes["bsisId"].LongVal.Value; } set { SetLongAttribute("bsisId", value); } }

        /// <summary>
        /// dla żądań BSIS
        /// identyfikator jednostki operacyjno-technicznej BSIS w której używany jest dany element
        /// </summary>
        public long BsisOperatorOuId { get { return Attributes["bsisOperatorOuId"].LongVal.Value; } set { SetLongAttribute("bsisOperatorOuId", value); } }

        /// <summary>
        /// dla żądań typu ODWOD
        /// identyfikator odwodu
        /// </summary>
        public long? ReserveId
        {
            get
            {
                // ReserveId is the only id here that can be missing; it returns null when the
                // attribute was never set. The other long getters expect their attribute to exist.
                if (Attributes.ContainsKey("reserveId"))
                {
                    return Attributes["reserveId"].LongVal;
                }
                return null;
            }
            // The setter reads value.Value, so callers must pass a non-null value; reading .Value
            // on a null long? throws InvalidOperationException.
            set { SetLongAttribute("reserveId", value.Value); }
        }

        /// <summary>
        /// dla żądań typu ODWOD
        /// kierunek formowania
        /// </summary>
        public string ReserveDirection { get { return Attributes["reserveDirection"].StringVal; } set { SetStringAttribute("reserveDirection", value); } }

        /// <summary>
        /// dla żądań typu ODWOD
        /// punkt zbiórki
        /// </summary>
        public string ReserveCheckInSpot { get { return Attributes["reserveCheckInSpot"].StringVal; } set { SetStringAttribute("reserveCheckInSpot", value); } }

        /// <summary>
        /// dla żądań typu ODWOD
        /// ilość minut opóźnienia
        /// </summary>
        public string ReserveDelay { get { return Attributes["reserveDelay"].StringVal; } set { SetStringAttribute("reserveDelay", value); } }

        /// <summary>
        /// dla żądań typu ODWOD
        /// szerokość geograficzna
        /// </summary>
        public double? ReserveLatitidue { get { return Attributes.ContainsKey("reserveLatitude") ? Attributes["reserveLatitude"].DoubleVal : null; } set { if (value.HasValue) SetDoubleAttribute("reserveLatitude", value.Value); } }

        /// <summary>
        /// dla żądań typu ODWOD
        /// długość geograficzna
        /// </summary>
        public double? ReserveLongitude { get { return Attributes.ContainsKey("reserveLongitude") ? Attributes["reserveLongitude"].DoubleVal : null; } set { if (value.HasValue) SetDoubleAttribute("reserveLongitude", value.Value); } }

        // dodatkowe linki wiadomości
        public Dictionary<string, string> GetMsgHyperlinks()
        {
			// With SmartLinks on, links are parsed from the Content text. Otherwise a fixed set is
			// built. Either way the links field is replaced on every call.
			if (SmartLinks) 
			{
				links = StandardOperations.GetLinksFromText(Content);
			}
			else
			{
				links = new Dictionary<string, string>();
				links.Add("Zdarzenie", string.Format("swd://INCIDENT?subaction=Show&id={0}", IncidentId));
				links.Add("Jednostka prowadząca", string.Format("swd://BSIS?subaction=Show&ou={0}&page=unit", IncidentHandlingOuId));
				// Only BSIS requests get a third link; KatSS and OO/GS requests get just the
				// incident and handling-unit links.
				switch (DispatchSubType)
				{
					case DispatchSubTypes.BSIS:
						// sprzęt BSIS
						BSISElement bsis = new BSISElement();
						bsis.Id = BsisId;
						// The element is loaded by the stored id. If Read returns false, no
						// element link is added and the two fixed links are still returned.
						if (bsis.Read())
						{
							string crypMsg = string.Empty;
							if (!string.IsNullOrEmpty(bsis.Cryptonym))
							{
								crypMsg = string.Format(" ({0})", bsis.Cryptonym);
							}
							// The label is the element name plus its cryptonym in parentheses. The
							// link points at the element's user unit, not the operator unit stored
							// in BsisOperatorOuId.
							links.Add(string.Format("{0}{1}", bsis.Name, crypMsg), string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", bsis.UserOuId, BsisId));
						}
						break;
				}
			}
            return links;
        }
    }
}
