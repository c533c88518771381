/*
 * Caches KOG elements fetched from the KOG dictionary service and keeps that cache in step with
 * change frames received through an XACC subscription. Three maps share state: elements by id,
 * element ids directly under each ADM id, and element ids under each ADM id including those of
 * lower ADM levels. The two id-list maps hold only ids, and the listing methods look each id up in
 * elementsById. Readers fill the maps on a miss and return clones, read-only or editable, rather
 * than the cached objects. The constructor subscribes the frame handler, frames add, refresh,
 * remove or clear entries, and Kill unsubscribes and empties all three maps.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Services.Facade.Dictionaries;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;

namespace Obvetor.ObraTix.DictionaryFrameworks.Implementation
{
	public class KOGDictionaryFrameworkImpl : IKOGDictionaryFramework
	{
		private IKOGDictionaryService kogDictionaryService;

		private ACCNewFrameEventHandler accHandler;

		/// <summary>
		/// Element ids directly under an ADM id are kept in elementByADMId; allElementsByADMId also
		/// includes elements of lower ADM levels below that ADM id.
		/// </summary>
		private ThreadSafeDictionary<long, KOGElement> elementsById = new ThreadSafeDictionary<long, KOGElement>();
		private ThreadSafeDictionary<long, List<long>> allElementsByADMId = new ThreadSafeDictionary<long, List<long>>();
		private ThreadSafeDictionary<long, List<long>> elementByADMId = new ThreadSafeDictionary<long, List<long>>();

		public KOGDictionaryFrameworkImpl()
		{
			kogDictionaryService = DictionaryFramework.ServicesFactory.GetKOGDictionaryService();

			accHandler = new ACCNewFrameEventHandler( this.ProcessAccFrame );
			DictionaryFramework.XACC.AddSubscription( XKOGFrame.XKOG_COMMAND_CLASS, accHandler, false );
		}

		public void ProcessAccFrame( object obj, FrameDataEventArgs args)
		{
			XKOGFrame.XKOGData data = args.FrameData as XKOGFrame.XKOGData;
			// Command 1 adds, 2 refreshes, 3 removes one record, and 4 empties all three maps; any
			// other command number is ignored.
			switch( data.CommandNumber )
			{
				case 1:
					lock( this )
					{
						this.AddKOGElement( data.RecordID );
					}
					break;
				case 2:
					this.UpdateKOGElement( data.RecordID );
					break;
				case 3:
					lock( this )
					{
						this.RemoveKOGElement( data.RecordID );
					}
					break;
				case 4:
					lock( this )
					{
						this.elementsById.Clear();
						this.allElementsByADMId.Clear();
						this.elementByADMId.Clear();
					}

					break;
			}
		}

		public void Kill()
		{
			DictionaryFramework.XACC.RemoveSubscription( accHandler );
			this.elementsById.Clear();
			this.allElementsByADMId.Clear();
			this.elementByADMId.Clear();
		}

		#region KOG Dictionary operations

		public KOGElement GetKOGElementByIdEditable( long kogId )
		{
			KOGElement cached;
			if( elementsById.TryGetValue( kogId, out cached ) )
			{
				// The editable variant hands out a full Clone, so changes made by the caller never
				// reach the cached object.
				return ( KOGElement ) cached.Clone();
			}
			else
			{
				KOGElement kog = kogDictionaryService.GetKOGElementById( kogId );
				if( kog != null )
				{
					// Deleted elements are still returned to the caller but are not cached, so
					// every later call for that id queries the service again.
					if( !kog.Deleted )
					{
						lock( this )
						{
							// The key is checked again under the lock because another thread may
							// have cached the same id between TryGetValue and the lock.
							if( !elementsById.ContainsKey( kogId ) )
								elementsById.Add( kogId, kog );
						}
					}
					return ( KOGElement ) kog.Clone();
				}
				else
					return null;
			}
		}

		public KOGElement GetKOGElementById( long kogId )
		{
			lock( this )
			{
				if( elementsById.ContainsKey( kogId ) )
					return ( KOGElement ) elementsById[kogId].CloneReadOnly();
				else
				{
					KOGElement kog = kogDictionaryService.GetKOGElementById( kogId );
					if( kog != null )
					{
						if( !kog.Deleted )
							elementsById.Add( kogId, kog );
						return ( KOGElement ) kog.CloneReadOnly();
					}
					else
						return null;
				}
			}
		}

		public List<KOGElement> GetKOGElementsByADMId(long admId)
		{
			lock( this )
			{
				// The first call for an ADM id loads its elements from the service; an empty
				// result is returned without caching anything, so the next call asks the service
				// again.
				if( !elementByADMId.ContainsKey( admId ) )
				{
					List<KOGElement> admComponents = kogDictionaryService.GetKOGElementsByADMId( admId );
					if( admComponents.Count > 0 )
					{
						elementByADMId.Add( admId, new List<long>() );
						foreach( KOGElement kog in admComponents )
						{
							// A cached element with the same id is replaced by the fresh copy from
							// the service, so both maps see the newest data.
							if( elementsById.ContainsKey( kog.Id ) )
							{
								lock( this )
								{
									elementsById.Remove( kog.Id );
									elementsById.Add( kog.Id, kog );
								}
							}
							else
							{
								elementsById.Add( kog.Id, kog );
							}
							elementByADMId[admId].Add( kog.Id );
						}
					}
					else
						return new List<KOGElement>();
				}

				List<KOGElement> list = new List<KOGElement>();
				foreach( long admComponentId in elementByADMId[admId] )
				{
					list.Add( ( KOGElement ) elementsById[admComponentId].CloneReadOnly() );
				}
				return list;
			}
		}

		public List<KOGElement> GetKOGElementsByADMIdRecurrent(long admId)
		{
			lock( this )
			{
				// Same loading scheme as GetKOGElementsByADMId, but filled from the recurrent
				// service call and stored in allElementsByADMId.
				if( !allElementsByADMId.ContainsKey( admId ) )
				{
					List<KOGElement> admComponents = kogDictionaryService.GetKOGElementsByADMIdRecurrent( admId );
					if( admComponents.Count > 0 )
					{
						allElementsByADMId.Add( admId, new List<long>() );
						foreach( KOGElement kog in admComponents )
						{
							if( elementsById.ContainsKey( kog.Id ) )
							{
								lock( this )
								{
									elementsById.Remove( kog.Id );
									elementsById.Add( kog.Id, kog );
								}
							}
							else
							{
								elementsById.Add( kog.Id, kog );
							}
							allElementsByADMId[admId].Add( kog.Id );
						}
					}
					else
						return new List<KOGElement>();
				}

				List<KOGElement> list = new List<KOGElement>();
				foreach( long admComponentId in allElementsByADMId[admId] )
				{
					list.Add( ( KOGElement ) elementsById[admComponentId].CloneReadOnly() );
				}
				return list;
			}
		}

		public void AddKOGElement(long kogId)
		{
			KOGElement kog = kogDictionaryService.GetKOGElementById( kogId );
			// The new id is appended only to lists that are already loaded; an ADM id not yet
			// loaded stays absent so that its first read fetches the complete list.
			if( elementByADMId.ContainsKey( kog.AdmId ) )
			{
				if( !elementByADMId[kog.AdmId].Contains( kog.Id ) )
					elementByADMId[kog.AdmId].Add( kog.Id );
			}
			if( !elementsById.ContainsKey( kogId ) )
				elementsById.Add( kogId, kog );

			// The element is added to the recurrent list of its own ADM id and of every ADM id
			// above it. For example, a Street element goes to its street, its sub-city if any, its
			// city, its sub-municipality if any, its municipality and its district, each only
			// where that list is already loaded.
			switch( kog.ADMElement.AdmLevel )
			{
				case ADMLevel.District:
					AddToAllElementsByADMId( kog, kog.AdmId );
					break;
				case ADMLevel.Municipality:
					AddToAllElementsByADMId( kog, kog.AdmId );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetDistrict().Id );
					break;
				case ADMLevel.SubMunicipality:
					AddToAllElementsByADMId( kog, kog.AdmId );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetMunicipality().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetDistrict().Id );
					break;
				case ADMLevel.City:
					AddToAllElementsByADMId( kog, kog.AdmId );
					if( kog.ADMElement.GetSubMunicipality() != null )
						AddToAllElementsByADMId( kog, kog.ADMElement.GetSubMunicipality().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetMunicipality().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetDistrict().Id );
					break;
				case ADMLevel.SubCity:
					AddToAllElementsByADMId( kog, kog.AdmId );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetCity().Id );
					if( kog.ADMElement.GetSubMunicipality() != null )
						AddToAllElementsByADMId( kog, kog.ADMElement.GetSubMunicipality().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetMunicipality().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetDistrict().Id );
					break;
				case ADMLevel.Street:
					AddToAllElementsByADMId( kog, kog.AdmId );
					if( kog.ADMElement.GetSubCity() != null )
						AddToAllElementsByADMId( kog, kog.ADMElement.GetSubCity().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetCity().Id );
					if( kog.ADMElement.GetSubMunicipality() != null )
						AddToAllElementsByADMId( kog, kog.ADMElement.GetSubMunicipality().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetMunicipality().Id );
					AddToAllElementsByADMId( kog, kog.ADMElement.GetDistrict().Id );
					break;
			}
		}

		public void UpdateKOGElement(long kogId)
		{
			// Only already cached ids are refreshed; an uncached id is ignored. The ADM lists hold
			// ids, so they pick up the new object without change.
			if( this.elementsById.ContainsKey( kogId ) )
			{
				// Remove and add value to cashe memory
				lock( this )
				{
					KOGElement kog = kogDictionaryService.GetKOGElementById( kogId );
					// If the service returns null here, the element is removed from the cache.
					if( kog == null )
					{
						RemoveKOGElement( kogId );
						return;
					}
					elementsById.Remove( kogId );
					elementsById.Add( kogId, kog );
				}
			}
		}

		public void RemoveKOGElement(long kogId)
		{
			if( this.elementsById.ContainsKey( kogId ) )
			{
				KOGElement kog = elementsById[kogId];

				if( this.elementByADMId.ContainsKey( kog.AdmId ) )
				{
					if( this.elementByADMId[kog.AdmId].Contains( kog.Id ) )
						elementByADMId[kog.AdmId].Remove( kog.Id );
				}

				// Every loaded ADM id whose recurrent list holds this element is gathered first,
				// and the id is then removed from each of those lists.
				List<long> keys = new List<long>();
				// First remove to cashe memory
				foreach( KeyValuePair<long, List<long>> pair in allElementsByADMId )
				{
					if( pair.Value.Contains( kogId ) )
					{
						keys.Add( pair.Key );
					}
				}
				foreach( long key in keys )
				{
					allElementsByADMId[key].Remove( kogId );
				}

				// The element itself is dropped last, after no ADM list refers to its id.
				if( this.elementsById.ContainsKey( kogId ) )
					elementsById.Remove( kogId );
			}
		}
		#endregion


		#region Private methods

		/// <summary>
		/// Does nothing when the list for admId has not been loaded, and never adds the same id
		/// twice.
		/// </summary>
		private void AddToAllElementsByADMId(KOGElement kog, long admId)
		{
			if( allElementsByADMId.ContainsKey( admId ) )
			{
				if( !allElementsByADMId[admId].Contains( kog.Id ) )
					allElementsByADMId[admId].Add( kog.Id );
			}
		}
		#endregion
	}
}
