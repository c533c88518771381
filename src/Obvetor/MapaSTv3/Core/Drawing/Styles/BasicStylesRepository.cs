/*
 * Supplies a fixed catalogue of point styles for map drawing by overriding the one member of
 * StylesRepository shown here. Each style pairs a hard-coded Guid field with a text label and an
 * embedded image resource. GetPointStyles converts each image with ToGeoImage in PNG format and
 * passes it to PointStyleWrp.CreateStyle. The class keeps no mutable state, and the calls can come
 * in any order. Every call rebuilds the whole list from the resources.
 */
using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
	/// <summary>
	/// Has no constructor logic or caching of its own. Every value it returns comes from the Guid
	/// fields below and the resource images named in GetPointStyles.
	/// </summary>
	public class BasicStylesRepository : StylesRepository
	{
        /// <summary>
        /// The identifiers are parsed from literal strings, so every instance and every run yields
        /// the same Guid for a given style. Editing a literal gives that style a different
        /// identifier. The fields are per-instance readonly rather than static, so each repository
        /// object parses its own copies when it is constructed.
        /// </summary>
        private readonly Guid IMAGE_16_AIRPORT = new Guid("23776ccf-b5e8-4c35-8010-53b44599a7d4");
        private readonly Guid IMAGE_16_AID_KIT = new Guid("5961be66-d9c8-44dd-92ed-a4d1dba25b81");
        private readonly Guid IMAGE_16_BELL = new Guid("f48237a8-9c21-4cb7-8797-b54d19664170");
        private readonly Guid IMAGE_16_BOMB = new Guid("c18c4390-664b-4f09-8332-2aad52b18b17");
        private readonly Guid IMAGE_16_BUILDING = new Guid("e065a780-e80d-4d1f-a3c1-b217b94e106e");
        private readonly Guid IMAGE_16_CLOCK = new Guid("e6978d4b-0bad-46b7-95dd-2df58e59c170");
        private readonly Guid IMAGE_16_CAR = new Guid("ef8287d6-eb7f-444e-8993-314d3e5c8acf");
        private readonly Guid IMAGE_16_ERROR = new Guid("28c45afa-b9f9-4fe5-b50f-79c590efaba3");
        private readonly Guid IMAGE_16_FACTORY = new Guid("871a1448-9758-4254-a1c6-aac0233808de");
        /// <summary>
        /// This Guid and the one for IMAGE_16_FLAME are separate identifiers with separate
        /// resources and labels, so they stay distinct styles even though their names are close.
        /// </summary>
        private readonly Guid IMAGE_16_FIRE = new Guid("dc5f3e52-4a39-4307-b746-eb4364077217");
        private readonly Guid IMAGE_16_FIRE_EXTINGUISHER = new Guid("7f7f6a8b-c584-402b-9183-bce35e8deb0e");
        private readonly Guid IMAGE_16_FIRE_TRUCK = new Guid("7d9424f2-d44a-42c3-842a-c2519916bad4");
        /// <summary>
        /// This is the second fire-truck identifier and is distinct from IMAGE_16_FIRE_TRUCK. It is
        /// paired with the Firetruck_24x14 resource, so both truck images appear side by side as
        /// separate styles.
        /// </summary>
        private readonly Guid IMAGE_24_FIRE_TRUCK = new Guid("49096101-0ad1-4e7a-8595-ee1617e56c20");
        private readonly Guid IMAGE_16_FLAG_GREEN = new Guid("7a9e592c-828b-43c1-8891-9a386da78d6d");
        private readonly Guid IMAGE_16_FLAG_ORANGE = new Guid("b94701d5-1308-4a1f-b6a2-fca0bddf9576");
        private readonly Guid IMAGE_16_FLAG_RED = new Guid("d85c30ec-7547-4ed3-a9c7-9db7e8b4513b");
        private readonly Guid IMAGE_16_FLAG_YELLOW = new Guid("8bb74296-175a-47c9-91c5-f43abc1aeb88");
        private readonly Guid IMAGE_16_FLAME = new Guid("0001fb4b-58c8-4ee1-8f2f-5ebc5e0c7b9d");
        private readonly Guid IMAGE_16_HOUSE = new Guid("698aef8b-5087-4ce3-90b8-e1811298fc09");
        private readonly Guid IMAGE_16_INFO = new Guid("08aeb568-869d-4886-b1a9-5f4dcb775b3b");
        private readonly Guid IMAGE_16_LIGHTNING = new Guid("a5be22d2-7d00-4093-8e54-5a5fa21d0fa3");
        private readonly Guid IMAGE_16_NO_ENTRY = new Guid("3d17e4fd-3244-427c-bfc8-9f22e62279e3");
        private readonly Guid IMAGE_16_PETROL_PUMP = new Guid("d1dd12ba-a488-4a79-8ae1-1422ed667d5f");
        /// <summary>
        /// The four POINT_* identifiers each map to their own coloured point resource. Swapping two
        /// of these Guids would swap which image answers to which identifier.
        /// </summary>
        private readonly Guid IMAGE_16_POINT_BLUE = new Guid("e04ccc0f-6072-4500-9ca0-aa4173762c41");
        private readonly Guid IMAGE_16_POINT_GREEN = new Guid("cb22f5bb-a513-4306-9339-800c8929ac11");
        private readonly Guid IMAGE_16_POINT_RED = new Guid("67bb9daa-4a8b-4e64-964d-603cd9022f53");
        private readonly Guid IMAGE_16_POINT_YELLOW = new Guid("34c49ef3-714a-4e02-8029-3bfb63c05431");
        private readonly Guid IMAGE_16_ROADWORKS = new Guid("4e7c7156-7723-48cd-86fd-8ea666b6b7c0");
        private readonly Guid IMAGE_16_TREE = new Guid("227fb012-a6a7-4e8f-aceb-ab8406cbc8ad");
        private readonly Guid IMAGE_16_TRUCK = new Guid("a4d48291-c789-4ce3-90a1-dba1413e1301");
        private readonly Guid IMAGE_16_TRUCK_EMPTY = new Guid("bb393267-313c-49f8-afc0-2a86a6cef08e");
        private readonly Guid IMAGE_16_WARNING = new Guid("33be3b48-f8d1-4572-bea6-0b6f23dca111");
        /// <summary>
        /// The EURO_* pair is listed last in GetPointStyles. IMAGE_24_EURO_STADIUM is paired with
        /// the Stadium_24 resource, unlike the _16 resources used by most entries.
        /// </summary>
        private readonly Guid IMAGE_16_EURO_FOOTBALL = new Guid("5103c1fa-9ac3-4e9e-b30b-92c203e5c0e6");
        private readonly Guid IMAGE_24_EURO_STADIUM = new Guid("fdcea7e2-38c3-4a3e-9f01-f978d768dde2");

		#region IStylesRepository implementation

		/// <summary>
		/// Returns a new List on every call, so a caller may add to or remove from the result
		/// without affecting later calls. The list order follows the initializer order below, from
		/// the airport entry first to the stadium entry last. Callers that enumerate the result by
		/// position depend on that order.
		/// </summary>
		public override IEnumerable<PointStyleWrp> GetPointStyles()
		{
			// For each entry, the Guid, the label and the image go to PointStyleWrp.CreateStyle in
			// that argument order. Each image is read from Properties.Resources and run through
			// ToGeoImage with ImageFormat.Png at the moment the list is built. The conversion work
			// is therefore repeated on each call rather than done once. The labels are passed
			// exactly as written, including their non-ASCII characters, so the source file's
			// encoding has to preserve them. To add a style, declare a new Guid field and add a
			// matching CreateStyle line here; a field with no line here is not returned.
			return new List<PointStyleWrp>
			{
				PointStyleWrp.CreateStyle(IMAGE_16_AIRPORT, "Lotnisko", Properties.Resources.Airport_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_AID_KIT, "Apteczka", Properties.Resources.AidKit_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_BELL, "Dzwonek", Properties.Resources.Bell_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_BOMB, "Bomba", Properties.Resources.Bomb_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_BUILDING, "Budynek", Properties.Resources.Building_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_CLOCK, "Zegar", Properties.Resources.Clock_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_ERROR, "Błąd", Properties.Resources.Error_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FACTORY, "Fabryka", Properties.Resources.Factory_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FIRE, "Pożar", Properties.Resources.Fire_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FIRE_EXTINGUISHER, "Gaśnica", Properties.Resources.FireExtinguisher_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FIRE_TRUCK, "Wóz bojowy 1", Properties.Resources.Firetruck_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_24_FIRE_TRUCK, "Wóz bojowy 2", Properties.Resources.Firetruck_24x14.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FLAG_GREEN, "Flaga zielona", Properties.Resources.FlagGreen_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FLAG_ORANGE, "Flaga pomarańczowa", Properties.Resources.FlagOrange_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FLAG_RED, "Flaga czerwona", Properties.Resources.FlagRed_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FLAG_YELLOW, "Flaga zółta", Properties.Resources.FlagYellow_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_FLAME, "Płomień", Properties.Resources.Flame_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_HOUSE, "Dom", Properties.Resources.House_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_INFO, "Informacja", Properties.Resources.Information_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_LIGHTNING, "Błyskawica", Properties.Resources.Lightning_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_NO_ENTRY, "Zakaz", Properties.Resources.NoEntry_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_PETROL_PUMP, "Stacja benzynowa", Properties.Resources.PetrolPump_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_POINT_BLUE, "Punkt niebieski", Properties.Resources.PointBlue_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_POINT_GREEN, "Punkt zielony", Properties.Resources.PointGreen_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_POINT_RED, "Punkt czerwony", Properties.Resources.PointRed_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_POINT_YELLOW, "Punkt żółty", Properties.Resources.PointYellow_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_ROADWORKS, "Roboty drogowe", Properties.Resources.Roadworks_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_TREE, "Drzewo", Properties.Resources.Tree_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_TRUCK, "Samochód ciężarowy 1", Properties.Resources.Truck_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_TRUCK_EMPTY, "Samochód ciężarowy 2", Properties.Resources.TruckEmpty_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_WARNING, "Ostrzeżenie", Properties.Resources.Warning_16.ToGeoImage(ImageFormat.Png)),
			    PointStyleWrp.CreateStyle(IMAGE_16_EURO_FOOTBALL, "Euro - piłka nożna", Properties.Resources.Football_16.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_24_EURO_STADIUM, "Euro - stadion", Properties.Resources.Stadium_24.ToGeoImage(ImageFormat.Png)),
			};
		}

		#endregion
	}
}
