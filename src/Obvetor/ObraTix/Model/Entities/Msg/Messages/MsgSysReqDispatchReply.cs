/*
 * Builds and persists the system reply to a dispatch request message, then exposes its stored
 * values and the hyperlinks shown with it. The full constructor copies identifying values from the
 * MsgSysReqDispatch it answers. It checks that an accepted reply carries the dispatched values its
 * subtype needs, composes a title and body from the logged-in user, unit and referenced records,
 * and calls Save last. Every property reads or writes a named attribute of the base message, so
 * the constructor's setters and later getters share one attribute store. GetMsgHyperlinks rebuilds
 * the link map from those stored values on each call.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
	public class MsgSysReqDispatchReply : MsgBaseMessage, IMsgHyperlinkContainer
	{
		/// <summary>
		/// Replaced by every GetMsgHyperlinks call, so it holds only the latest result.
		/// </summary>
		private Dictionary<string, string> links;
		#region public API

		#region Constructors
		public MsgSysReqDispatchReply()
		{
		}

		/// <summary>
		/// Only the dispatched arguments matching the request's subtype are used: dispatchedBsisId
		/// for BSIS, dispatchedKatSsCount for KATSS, and both BSIS counts for OO_GS. The others are
		/// ignored and may be null, and a rejection needs none of them.
		/// </summary>
		public MsgSysReqDispatchReply(MsgSysReqDispatch originalMessage, bool accepted, long? dispatchedKatSsCount,  long? dispatchedBsisId, 
														  long? dispatchedBsisCount, long? requestedBsisCount)
		{
			MessageTypeId = (long)MessageTypeEnum.BSIS_DISPATCH_REQ_REPLY;
			this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
			PriorityId = (long)MessagePriorityEnum.PRIORITY_1;
			// The sender unit is the current logged-in user's unit, so the reply must be created
			// in the responding unit's session.
			this.SenderOuId = DataFramework.LoggedUser.OUId;

			this.OriginalMessageId = originalMessage.Id;
			this.Accepted = accepted;
			this.DispatchSubType = originalMessage.DispatchSubType;
			this.OriginalReqId = originalMessage.OriginalReqId;
			this.OriginalReqOuId = originalMessage.OriginalReqOuId;
			this.IncidentId = originalMessage.IncidentId;

			// This switch must run before the text switch below, because the BSIS text compares
			// against the DispatchedBsisId set here. A subtype outside these three cases copies no
			// subtype values and gets no title or content.
			switch (originalMessage.DispatchSubType)
			{
				case DispatchSubTypes.BSIS:
					this.BsisId = originalMessage.BsisId;
					this.BsisOperatorOuId = originalMessage.BsisOperatorOuId;
					if (accepted)
					{
						// An accepted reply missing the value its subtype reports throws here,
						// before anything is saved.
						if (!dispatchedBsisId.HasValue) 
							throw new Exception("Błędnie stworzona odpowiedź na MsgSysReqDispatch! BSIS");
						this.DispatchedBsisId = dispatchedBsisId.Value;
					}
					break;
				case DispatchSubTypes.KATSS:
					this.KatSsId = originalMessage.KatSsId;
					this.KatSsCount = originalMessage.KatSsCount;
					if (accepted)
					{
						if (!dispatchedKatSsCount.HasValue) 
							throw new Exception("Błędnie stworzona odpowiedź na MsgSysReqDispatch! KATSS");
						this.DispatchedKatSsCount = dispatchedKatSsCount.Value;
					}
					break;
				case DispatchSubTypes.OO_GS:
					// This reads ReserveId.Value, so an OO_GS request without a reserve id throws
					// InvalidOperationException here.
					this.ReserveId = originalMessage.ReserveId.Value;
					this.ReserveLatitidue = originalMessage.ReserveLatitidue;
					this.ReserveLongitude = originalMessage.ReserveLongitude;
					this.ReserveDirection = originalMessage.ReserveDirection;
					this.ReserveDelay = originalMessage.ReserveDelay;
					this.ReserveCheckInSpot = originalMessage.ReserveCheckInSpot;
					if (accepted)
					{
						if (!requestedBsisCount.HasValue || !dispatchedBsisCount.HasValue)
							throw new Exception("Błędnie stworzona odpowiedź na MsgSysReqDispatch! OO_GS");
						this.DispatchedBsisCount = dispatchedBsisCount.Value;
						this.RequestedBsisCount = requestedBsisCount.Value;
					}
					break;
			}

			switch (originalMessage.DispatchSubType)
			{
				case DispatchSubTypes.BSIS:
					// If the read fails, inc becomes null and the text shows a placeholder in
					// place of the incident number.
					var inc = new Incident();
					inc.Id = this.IncidentId;
					if (!inc.Read()) inc = null; // na wszelki wypadek
					// The sender is named by the linked BSIS person's name with rank when the user
					// has a BsisId; otherwise the user name is put into a fixed phrase.
					var senderName = DataFramework.LoggedUser.BsisId.HasValue ?
						((BSISPerson)BSISElement.CreateAndReadBSISElement(DataFramework.LoggedUser.BsisId.Value, BSISElementKind.People)).NameWithRank :
						String.Format("użytkownika {0}", DataFramework.LoggedUser.UserName);

					var rec = BSISElement.CreateAndReadBSISElement(originalMessage.BsisId);
					// A rejection, or an acceptance of the same element that was requested, gets
					// the normal text. An acceptance naming a different DispatchedBsisId gets the
					// substitute text, which lists both elements. The !accepted test comes first,
					// so DispatchedBsisId is read only after the first switch has set it.
					if (!accepted || (originalMessage.BsisId == DispatchedBsisId))
					{
						// Normalna dyspozycja BSIS
						this.MessageTitle = String.Format("{0} zadysponowania {1} {2}", accepted ? "Potwierdzenie" : "Odrzucenie", rec?.Name ?? "elementu BSIS", rec?.Cryptonym ?? String.Empty).Trim();
						// The cryptonym argument adds a leading space only when a cryptonym
						// exists. The last argument inserts an extra word only for a rejection,
						// which makes the final sentence negative.
						this.MessageContent = string.Format(
							"{0} dyspozycja {1}{2} do zdarzenia {3} została {4} przez {5} z jednostki {6}." +
							Environment.NewLine +
							"Żądane siły i środki {8}zostały zadysponowane.",
							 DataFramework.GetBusinessTime().ToString("dd-MM-yyyy HH:mm:ss"),
							 rec?.Name ?? "elementu BSIS",
							 String.IsNullOrEmpty(rec?.Cryptonym) ? String.Empty : " " + rec.Cryptonym,
							 inc != null ? inc.IncidentNo :"<nieznane zdarzenie>",
							 accepted ? "potwierdzona" : "odrzucona",
							 senderName,
							 DataFramework.LoggedUser.OU.Name,
							 Environment.NewLine,
							 accepted ? String.Empty : "nie ");
					}
					else
					{
						// Dyspozycja klona
						var rec2 = BSISElement.CreateAndReadBSISElement(DispatchedBsisId);
						// This branch is reached only when the reply is accepted, so the title is
						// always a confirmation.
						this.MessageTitle = String.Format("Potwierdzenie zadysponowania zastępstwa za {0} {1}", rec?.Name ?? "element BSIS", rec?.Cryptonym ?? String.Empty).Trim();
						this.MessageContent = string.Format(
							"{0} dyspozycja sił i środków do zdarzenia {1} została potwierdzona przez {2} z jednostki {3}." +
							Environment.NewLine + 
							"Żądano dyspozycji: {4}{5}." +
							Environment.NewLine + 
							"Zadysponowano: {6}{7}.",
							DataFramework.GetBusinessTime().ToString("dd-MM-yyyy HH:mm:ss"),
							inc != null ? inc.IncidentNo : "<nieznane zdarzenie>",
							senderName,
							DataFramework.LoggedUser.OU.Name,
							rec?.Name ?? "elementu BSIS",
							 String.IsNullOrEmpty(rec?.Cryptonym) ? String.Empty : " " + rec.Cryptonym,
							rec2?.Name ?? "element BSIS",
							 String.IsNullOrEmpty(rec2?.Cryptonym) ? String.Empty : " " + rec2.Cryptonym,
							 Environment.NewLine);
					}
					break;
				case DispatchSubTypes.KATSS:
					this.MessageTitle = String.Format("{0} żądania zadysponowania kategorii SiS otrzymane z {1}.", accepted ? "Akceptacja" : "Odrzucenie",
						DataFramework.LoggedUser.OU.Name);
					// The category name is shown only when its state is esRegular or esCloned; any
					// other state prints a placeholder.
					var kat = DataFramework.GenericDictionaryFramework.GetValueById<BSISCatSSDictionaryValue>(originalMessage.KatSsId);
					this.MessageContent = String.Format("Jednostka {0} ({1}) {2} żądanie zadysponowania kategorii SiS. Żądanie dotyczyło {3}.",
						DataFramework.LoggedUser.OU.Name,
						DataFramework.LoggedUser.UserName,
						accepted ? "zaakceptowała" : "odrzuciła",
						(kat.State == AbstractPersistentEntityWithLifeTime.EntityState.esRegular || kat.State == AbstractPersistentEntityWithLifeTime.EntityState.esCloned) ? 
						kat.Name : "<nieznana kategoria>");
					break;
				case DispatchSubTypes.OO_GS:
					this.MessageTitle = String.Format("{0} żądania zadysponowania Odwodu Operacyjnego / Grupy Specjalnej otrzymane z {1}.", accepted ? "Akceptacja" : "Odrzucenie",
						DataFramework.LoggedUser.OU.Name);
					// The reserve is read by id, and its name is used only when its state is
					// esRegular; otherwise a placeholder is written.
					var res = new Reserve();
					res.Id = originalMessage.ReserveId.Value;
					res.Read();
					this.MessageContent = String.Format("Jednostka {0} ({1}) {2} żądanie zadysponowania Odwodu Operacyjnego / Grupy Specjalnej. Żądanie dotyczyło {3}.",
						DataFramework.LoggedUser.OU.Name,
						DataFramework.LoggedUser.UserName,
						accepted ? "zaakceptowała" : "odrzuciła",
						(res.State == AbstractPersistentEntityWithLifeTime.EntityState.esRegular) ? res.ReserveName : "<nieznany OO/GS>");

					break;
			}

			// Persists the message after all attributes and texts are set; an exception thrown
			// above leaves nothing saved.
			Save();
		}

		#endregion

		public long IncidentId
		{
			get
			{
				return Attributes["incidentId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("incidentId", value);
			}
		}

		public Boolean Accepted
		{
			get
			{
				return Attributes["accepted"].BoolVal.Value;
			}
			set
			{
				SetBoolAttribute("accepted", value);
			}
		}

		public DispatchSubTypes DispatchSubType
		{
			get
			{
				return (DispatchSubTypes)Attributes["dispatchSubType"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("dispatchSubType", (long)value);
			}
		}

		public long OriginalReqId
		{
			get
			{
				return Attributes["originalReqId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("originalReqId", value);
			}
		}

		public long OriginalReqOuId
		{
			get
			{
				return Attributes["originalReqOuId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("originalReqOuId", value);
			}
		}

		/// <summary>
		/// The constructor sets KatSsId and KatSsCount only for KATSS replies, and sets
		/// DispatchedKatSsCount only when such a reply is accepted.
		/// </summary>
		public long KatSsId
		{
			get
			{
				return Attributes["katSsId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("katSsId", value);
			}
		}

		public long KatSsCount
		{
			get
			{
				return Attributes["katSsCount"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("katSsCount", value);
			}
		}

		public long DispatchedKatSsCount
		{
			get
			{
				return Attributes["dispatchedKatSsCount"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("dispatchedKatSsCount", value);
			}
		}

		/// <summary>
		/// The constructor sets DispatchedBsisCount and RequestedBsisCount only for accepted OO_GS
		/// replies.
		/// </summary>
		public long DispatchedBsisCount
		{
			get
			{
				return Attributes["dispatchedBsisCount"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("dispatchedBsisCount", value);
			}
		}

		public long RequestedBsisCount
		{
			get
			{
				return Attributes["requestedBsisCount"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("requestedBsisCount", value);
			}
		}

		/// <summary>
		/// BsisId and BsisOperatorOuId are copied only for BSIS replies, and DispatchedBsisId is
		/// set only for accepted ones.
		/// </summary>
		public long BsisId
		{
			get
			{
				return Attributes["bsisId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("bsisId", value);
			}
		}

		public long DispatchedBsisId
		{
			get
			{
				return Attributes["dispatchedBsisId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("dispatchedBsisId", value);
			}
		}

		public long BsisOperatorOuId
		{
			get
			{
				return Attributes["bsisOperatorOuId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("bsisOperatorOuId", value);
			}
		}

		/// <summary>
		/// The reserve values are copied from the request only for OO_GS replies.
		/// </summary>
		public long ReserveId
		{
			get
			{
				return Attributes["reserveId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("reserveId", value);
			}
		}

		public string ReserveDirection
		{
			get
			{
				return Attributes["reserveDirection"].StringVal;
			}
			set
			{
				SetStringAttribute("reserveDirection", value);
			}
		}

		public string ReserveCheckInSpot
		{
			get
			{
				return Attributes["reserveCheckInSpot"].StringVal;
			}
			set
			{
				SetStringAttribute("reserveCheckInSpot", value);
			}
		}

		public string ReserveDelay
		{
			get
			{
				return Attributes["reserveDelay"].StringVal;
			}
			set
			{
				SetStringAttribute("reserveDelay", value);
			}
		}


		public double? ReserveLatitidue
		{
			get
			{
				return Attributes["reserveLatitude"].DoubleVal;
			}
			set
			{
				// A null value writes nothing, so any latitude stored earlier stays in place and
				// is not cleared.
				if (value.HasValue)
					SetDoubleAttribute("reserveLatitude", (double)value);
			}
		}

		public double? ReserveLongitude
		{
			get
			{
				return Attributes["reserveLongitude"].DoubleVal;
			}
			set
			{
				if (value.HasValue)
					SetDoubleAttribute("reserveLongitude", (double)value);
			}
		}

		/// <summary>
		/// With SmartLinks set, the links are parsed from Content. Otherwise the map always holds
		/// the incident link. BSIS replies also get a link to the requested element when that
		/// element can be read, and other subtypes get only the incident link.
		/// </summary>
		public Dictionary<string, string> GetMsgHyperlinks()
		{
			if (SmartLinks)
				links = StandardOperations.GetLinksFromText(this.Content);
			else
			{
				links = new Dictionary<string, string>();
				links.Add("Zdarzenie", string.Format("swd://INCIDENT?subaction=Show&id={0}", IncidentId));
				switch (DispatchSubType)
				{
					case DispatchSubTypes.BSIS:
						BSISElement b = new BSISElement();
						b.Id = this.BsisId;
						if (b.Read())
						{
							string crypt = string.Empty;
							// Label example: name "X" with cryptonym "K" gives "X (K)", and with
							// no cryptonym it gives just "X".
							if (!String.IsNullOrEmpty(b.Cryptonym))
								crypt = String.Format(" ({0})", b.Cryptonym);
							// The link uses the element's UserOuId as ou and the requested BsisId
							// as id, not DispatchedBsisId.
							links.Add(String.Format("{0}{1}", b.Name, crypt), String.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", b.UserOuId, this.BsisId));
						}
						break;
				}


			}
			return links;
		}


		#endregion

	}
}
