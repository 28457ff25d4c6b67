/*
 * Declares the managed binding for a dual COM interface that adds, removes and changes zones. It
 * addresses each existing zone by an int UniqueID and forwards every call to the unmanaged object
 * by DispId or vtable slot.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
	[ComImport, Guid("FAA3C1D7-C4A0-48CB-AD86-E630CA74B2D9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IRealTimeZoneManager
	{
		// Interface IRealTimeZoneManager
		[DispId(200)]
		void AddZone([In] ref IPRORECT Rect, [In] ZONETYPE Type);
		[DispId(201)]
		void RemoveZone([In] int UniqueID);

		[DispId(202)]
		void ChangeZoneType([In] int UniqueID, [In] ZONETYPE Type);
		[DispId(203)]
		void ChangeZoneContentType([In] int UniqueID, [In] CHR_FILTER Content);
		[DispId(204)]
		void ChangeZoneShape([In] int UniqueID, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD, SafeArrayUserDefinedSubType=typeof(IPRORECT))] Array Shape);

		[DispId(208)]
		void DeleteAllTableLine([In] int UniqueID);
		[DispId(209)]
		void ChangeTableLineStyle([In] int UniqueID, [In] CELLBORDERSTYLE GridBorder, [In] CELLBORDERSTYLE LineBorder);

		/// <summary>
		/// FindAdditionalZones has only a setter, so managed code can write it but not read it.
		/// </summary>
		[DispId(210)]
		bool FindAdditionalZones {[DispId(210)]set; }

		[DispId(211)]
		void ChangeZoneFillingMethod ([In] int UniqueID, [In] FILLINGMETHOD FILLINGMETHOD);
		[DispId(212)]
		void ChangeZoneRecognitionModule([In] int UniqueID, [In] RECOGNITIONMODULE RECOGNITIONMODULE);
		[DispId(213)]
		void ChangeZoneOrder ([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array UniqueIDs);
		[DispId(214)]
		void ProcessZoneChanges ();
		[DispId(215)]
		bool BufferedUpdateMode {[DispId(215)]get; [DispId(215)]set; }
		[DispId(216)]
		void Clear ();
		/// <summary>
		/// CanUndo and CanRedo return a bool and also fill the UNDOREDOTYPE out parameter.
		/// </summary>
		[DispId(217)]
		bool CanUndo (out UNDOREDOTYPE Type);
		[DispId(218)]
		bool CanRedo (out UNDOREDOTYPE Type);
		[DispId(219)]
		void Undo ();
		[DispId(220)]
		void Redo ();
	}
}
