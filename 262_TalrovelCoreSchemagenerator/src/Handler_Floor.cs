/*
 * Keeps one floor of a pipe schematic as a tree of graphic objects hung from a chain of start
 * objects, and lays that tree out on a grid with columns per side and shared rows. Edits arrive as
 * drops through OnReceiveDrop, which rewires the tree through the f, e and s1 helpers and then
 * calls Update. Update always rebuilds the raster (clear, place, index and offset, fill pipe
 * sections) before passing m_Data to the data receiver. Saving walks each side's knot chain into
 * the two imported-object lists and writes them as XML. Loading parses XML back into those lists,
 * builds the chains with Init(modul, 4) and then copies the pipe values into the new sections;
 * clones make the same XML round trip into a shared global handler.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Sits between the graphic objects it creates, each built with this handler as owner, and the
	/// parent form. Every drop and command is passed up to the parent first and only then applied
	/// to the local tree.
	/// </summary>
	public class Handler_Floor : IDropReceiver
	{
		#region private + protected

        /// <summary>
        /// Width of one grid column in the units written to Column.m_nxOffSet;
        /// ArrangeObjects_BuildRasterIndex multiplies column positions by it.
        /// </summary>
        private static readonly int m_nIconWidth    = 24;
        /// <summary>
        /// Height of one grid row, used the same way for Row.m_nyOffSet.
        /// </summary>
        private static readonly int m_nIconHeight = 24;

		/// <summary>
		/// Floor model: the start chain, per-side column lists (index 0 right, 1 left), the shared
		/// row list, the customer lists and the room labels; the FloorData setter replaces it as a
		/// whole.
		/// </summary>
		private FloorData			m_Data;
		/// <summary>
		/// Module of this floor; it is written as the XML trade attribute and must match the trade
		/// attribute when loading from a file.
		/// </summary>
		private Modul				m_Modul;
		/// <summary>
		/// ArrangeObjects_FillSpaces fills sections only when this is GridType.Floor, and
		/// SetNonSerialized hands it to each graphic object.
		/// </summary>
		private GridType			m_handlerGridType;
		private DlgWizard_Prop_Data_Base[]	m_dataPropArray;

		/// <summary>
		/// Receives m_Data after every Update or Redraw.
		/// </summary>
		private IReceiver_FloorData m_DataReceiver;
		/// <summary>
		/// Sees every drop and command before this handler acts on it.
		/// </summary>
		private IDropReceiver		m_pParentForm;

		/// <summary>
		/// One symbol of a side's chain as plain values. It is filled from the live tree when
		/// saving, or from XML when loading, and then drives the building of the chain.
		/// </summary>
		public class ImportedObject
		{
			public ImageType m_imgType;
			/// <summary>
			/// True for the outermost symbol of a side; its vertical pipe data is not written to
			/// XML.
			/// </summary>
			public bool b_IsLastObject;
			/// <summary>
			/// Pipe values for one connection: length, angle count, and whether angle or length
			/// come from the drawing.
			/// </summary>
			public struct ImportedPipeData
			{
				public double m_dlength;
				public int	m_nAngleCount;
				public bool m_bAngleFromDrawing;
				public bool m_bLengthFromDrawing;
			}
			/// <summary>
			/// Connection into this symbol's knot, from the start object for the first symbol or
			/// from the previous knot's output 0 for the others.
			/// </summary>
			public ImportedPipeData importedPipeData_Horz;
			/// <summary>
			/// Branch connection from the knot to the symbol itself, on knot output 1.
			/// </summary>
			public ImportedPipeData importedPipeData_Vert;
			
			/// <summary>
			/// Live collections set only by ArrangeObjects_Create's default case;
			/// AddSectionValuesToImportedObjects writes the stored pipe values into their sections.
			/// Entries recorded for saving keep both null.
			/// </summary>
			public PipeCollection m_pcHorz;
			public PipeCollection m_pcVert;

		} 
		/// <summary>
		/// Symbols reached through output 0 of the main start, in chain order going outward.
		/// </summary>
		private ArrayList m_importedObjectListR;
		/// <summary>
		/// Symbols reached through output 1 of the main start, in chain order going outward.
		/// </summary>
		private ArrayList m_importedObjectListL;


		#endregion

		#region public
		/// <summary>
		/// Starts with Modul.NONE and empty symbol lists; no tree exists until Init, a load or a
		/// clone fills it.
		/// </summary>
		public Handler_Floor(IDropReceiver pParentForm, IReceiver_FloorData DataReceiver, GridType handlerGridType, DlgWizard_Prop_Data_Base[] dataPropArray)
			{
			m_pParentForm			= pParentForm;
			m_DataReceiver			= DataReceiver;
			m_handlerGridType		= handlerGridType;
			m_dataPropArray			= dataPropArray;

			m_Data					= new FloorData();
			m_Modul					= Modul.NONE;

 			m_importedObjectListR	= new ArrayList();
 			m_importedObjectListL	= new ArrayList();
			}

		/// <summary>
		/// Records goObj as a saved symbol by copying the section data of pcHorz (link into its
		/// knot) and pcVert (branch to the object). When a collection or its section is missing,
		/// the values of a freshly built Section are used instead. m_bAngleFromDrawing is not
		/// copied here, so it keeps the struct default false.
		/// </summary>
		public void AddImportedObject(GraphicObject_Object goObj, PipeCollection pcHorz, PipeCollection pcVert, char dir, bool bIsLastObject)
		{
			Handler_Floor.ImportedObject importObject = new ImportedObject();
			importObject.m_imgType = goObj.SubType;
			importObject.b_IsLastObject = bIsLastObject;

			if(pcHorz != null)
			{
				if(pcHorz.Section != null)
				{
					importObject.importedPipeData_Horz.m_dlength		= pcHorz.Section.SectionData.m_dLength;
					importObject.importedPipeData_Horz.m_nAngleCount	= pcHorz.Section.SectionData.m_nAngleCount;
					importObject.importedPipeData_Horz.m_bLengthFromDrawing	= pcHorz.Section.SectionData.m_bLengthFromDrawing;
				}
				else
				{
					// A collection without a section is treated as absent, so the default block
					// below fills the values.
					pcHorz = null;
				} 
			}
			if(pcHorz == null)
			{
				Section pSecHorz = new Section();
				importObject.importedPipeData_Horz.m_dlength		= pSecHorz.SectionData.m_dLength;
				importObject.importedPipeData_Horz.m_nAngleCount	= pSecHorz.SectionData.m_nAngleCount;
				importObject.importedPipeData_Horz.m_bLengthFromDrawing	= pSecHorz.SectionData.m_bLengthFromDrawing;
			}

			// The last symbol gets only default vertical data, matching XML_AddThisFloor, which
			// leaves out its vertical pipe_data element.
			if (bIsLastObject)
			{
				pcVert = null;
			} 

			if(pcVert != null)
			{
				if(pcVert.Section != null)
				{
					importObject.importedPipeData_Vert.m_dlength		= pcVert.Section.SectionData.m_dLength;
					importObject.importedPipeData_Vert.m_nAngleCount	= pcVert.Section.SectionData.m_nAngleCount;
					importObject.importedPipeData_Vert.m_bLengthFromDrawing	= pcVert.Section.SectionData.m_bLengthFromDrawing;
				}
				else
				{
					pcVert = null;
				} 
			}

			if(pcVert == null)
			{
				Section pSecVert = new Section();
				importObject.importedPipeData_Vert.m_dlength		= pSecVert.SectionData.m_dLength;
				importObject.importedPipeData_Vert.m_nAngleCount	= pSecVert.SectionData.m_nAngleCount;
				importObject.importedPipeData_Vert.m_bLengthFromDrawing	= pSecVert.SectionData.m_bLengthFromDrawing;
			}


			// The entry keeps values only; live collections are attached to it again only when
			// ArrangeObjects_Create builds from the list.
			importObject.m_pcHorz = null;
			importObject.m_pcVert = null;

			// 'r' appends to the right list and 'l' to the left; any other character discards the
			// entry.
			if(dir == 'r')
			{
				m_importedObjectListR.Add(importObject);
			}
			else if (dir == 'l')
			{
				m_importedObjectListL.Add(importObject);
			}

		}

		/// <summary>
		/// Adds an externally imported symbol to the right list with only a horizontal length and
		/// angle count; both from-drawing flags are false and the vertical data keeps struct
		/// defaults.
		/// </summary>
		public void AddImportedObjectR(ImageType imgType, double dLength, int nAngleCount)
		{
				Handler_Floor.ImportedObject importObject = new ImportedObject();
				importObject.m_imgType = imgType; 
				importObject.importedPipeData_Horz.m_dlength = dLength;
				importObject.importedPipeData_Horz.m_nAngleCount = nAngleCount;
				importObject.importedPipeData_Horz.m_bAngleFromDrawing = false;
				importObject.importedPipeData_Horz.m_bLengthFromDrawing = false;

				m_importedObjectListR.Add(importObject);
		}

		/// <summary>
		/// Left counterpart of AddImportedObjectR, fed by XML_AddInnovaObjects for flow paths whose
		/// side is left.
		/// </summary>
		public void AddImportedObjectL(ImageType imgType, double dLength, int nAngleCount)
		{
			Handler_Floor.ImportedObject importObject = new ImportedObject();
			importObject.m_imgType = imgType;
			importObject.importedPipeData_Horz.m_dlength = dLength;
			importObject.importedPipeData_Horz.m_nAngleCount = nAngleCount;
			importObject.importedPipeData_Horz.m_bAngleFromDrawing = false;
			importObject.importedPipeData_Vert.m_bLengthFromDrawing = false;

			importObject.m_pcHorz = null;
			importObject.m_pcVert = null;
			
			m_importedObjectListL.Add(importObject);
		}

		/// <summary>
		/// Restores references that serialization does not carry: the receivers, the grid type, and
		/// this handler on every graphic object in each column of both sides and on each pipe
		/// collection under the main start. It walks the current columns, so m_Data must already be
		/// populated.
		/// </summary>
		public void SetNonSerialized(IReceiver_FloorData DataReceiver, IDropReceiver pParentForm, GridType handlerGridType)
		{
			m_DataReceiver		= DataReceiver;
			m_pParentForm		= pParentForm;
			m_handlerGridType	= handlerGridType;

			for (int sideIndex = 0; sideIndex < 2; sideIndex++)
			{
				foreach(Column column in m_Data.XAxisList[sideIndex])
				{
					foreach(GraphicObject_Base graphicObjectBase in column.m_nGraphicObjectList)
					{
						graphicObjectBase.SetNonSerialized(this, handlerGridType);
					}
				}
			}
			// Only the tree under m_goMainStart is visited here, not the start elements that
			// follow it.
			foreach(PipeCollection pipeCollection in new PipeCollectionTreeForwardIterator(m_Data.m_goMainStart))
			{
				pipeCollection.SetNonSerialized(this);
			}
		}

		public IDropReceiver Parent
		{
			get {return m_pParentForm;}
		}

		public FloorData FloorData
		{
			get {return m_Data;} 
			set {m_Data = value;}
		}

        public GridType GetHandlerGridType()
		{
			return m_handlerGridType;
		}

		public Modul GetModul()
		{
			return m_Modul;
		}

		public void SetModul(Modul modul)
		{
			m_Modul = modul;
		}

		/// <summary>
		/// Full refresh: rebuilds the layout from the tree, then passes m_Data to the receiver.
		/// Redraw skips the rebuild.
		/// </summary>
		public void Update()
		{
			RebuildPipeNetwork();
			m_DataReceiver.OnReceiveData(m_Data, true);
		}


		//
		// Interface IDropReceiver
		//
		public void OnReceiveDrop(GraphicObject_Base graphicObjectSender, GraphicObject_Base graphicObjectReceiver)
		{
			// Handler weitergeben
			m_pParentForm.OnReceiveDrop(graphicObjectSender, graphicObjectReceiver);

			//
			// subsituieren bzw löschen !
			//
			bool bUpdate;
			// A null receiver means the object was dropped onto no target and is erased; otherwise
			// the dragged object is applied at the drop target. Either helper returns false only
			// when nothing is to be rebuilt: an owner grid other than Floor or Strand in
			// EraseObject, or a start dropped on a Floor start in s1.
			if (graphicObjectReceiver == null)
			{
				bUpdate = EraseObject(graphicObjectSender);
			}
			else
			{
				bUpdate = SubsituteObject(graphicObjectSender, graphicObjectReceiver);
			}

			if (bUpdate)
				Update();
		}

		/// <summary>
		/// While m_Data is null, commands are ignored entirely, including the forwarding to the
		/// parent.
		/// </summary>
		public void OnReceiveCommand(Command cmd, int nData1, int nData2)
		{
			if (m_Data != null)
			{
				// Deleting the room label only resets both texts to the resource defaults; the
				// tree is not rebuilt.
				if (cmd == Command.cmdDelete_Room_Label)	// nur Daten löschen
				{
					m_Data.m_strRoomTextLeft	= ResString.strRoomTextLeft;   
					m_Data.m_strRoomTextRight	= ResString.strRoomTextRight;  
				}
				m_pParentForm.OnReceiveCommand(cmd, nData1, nData2);
			}
		}

		/// <summary>
		/// Empties every layout list before a rebuild. Markers are cleared on each placed object,
		/// then the column contents, both customer lists, both column lists and the row list are
		/// emptied. The object tree itself is untouched, so ArrangeObjects_BuildRaster can place it
		/// again.
		/// </summary>
		void InitData(Modul modul)
		{
			m_Modul = modul;

			for (int sideIndex = 0; sideIndex < 2; sideIndex++) // sideIndex = 0(right) 1(left)
			{
				foreach(Column column in m_Data.XAxisList[sideIndex])
				{
					foreach(GraphicObject_Base graphicObject in column.m_nGraphicObjectList)
						graphicObject.ClearMarkers();
					column.m_nGraphicObjectList.Clear();
				}
			}

			// Both customer lists must be emptied because BuildRaster appends to them on every
			// pass.
			m_Data.m_nCustomerObjectList[0].Clear();
			m_Data.m_nCustomerObjectList[1].Clear();
			
			m_Data.XAxisList[0].Clear();
			m_Data.XAxisList[1].Clear();

			m_Data.YAxisList.Clear();
		}

		/// <summary>
		/// nType 0 to 3 build the fixed networks in ArrangeObjects_Create. Any other value, such as
		/// the 4 used by createCloneObjectFromXmlKnot, builds the chains from the imported-object
		/// lists, which must be filled first.
		/// </summary>
		public void Init(Modul modul, int nType)
		{
			m_Modul = modul;

			ArrangeObjects_Create(nType);
			RebuildPipeNetwork();
		}

		/// <summary>
		/// Order matters: columns and rows must exist before BuildRasterIndex numbers them, and
		/// FillSpaces reads those row indices when it pads the start chain.
		/// </summary>
		public void RebuildPipeNetwork()
		{
			InitData(m_Modul);

			ArrangeObjects_BuildRaster();
			ArrangeObjects_BuildRasterIndex();
			ArrangeObjects_FillSpaces();
		}

		//
		// Member
		//
		private bool SubsituteObject(GraphicObject_Base goDrag, GraphicObject_Base goDrop)
		{
			// Decision table keyed on the dragged class, the drop target's class, and the class
			// and output slot of the object that feeds the target. Only the listed combinations
			// call a helper; every other case still returns true, so OnReceiveDrop rebuilds even
			// when the tree is unchanged. As ArrangeObjects_Create wires knots, slot 0 continues
			// the chain and slot 1 holds the side branch.
			GraphicObject_Base goDropGoIn;
			GraphicObject_Base goDropGoOut;
			
			// Both lookups ask which object feeds goDrop and at which of its output slots; the
			// bool picks the variant.
			int nDropGoInIndex	= goDrop.GetInPipeCollectionIndex(out goDropGoIn,  true);
			int nDropGoOutIndex = goDrop.GetInPipeCollectionIndex(out goDropGoOut, false);

			GraphicObject_Base goDropActivGo;
			int nDropActivIndex;
			// The predecessor from the out variant wins when it exists; otherwise the in variant
			// is used.
			if (goDropGoOut != null)
			{
				goDropActivGo	= goDropGoOut;
				nDropActivIndex = nDropGoOutIndex;
			}
			else
			{
				goDropActivGo	= goDropGoIn;
				nDropActivIndex = nDropGoInIndex;
			}


			switch(goDrag.m_classType)
			{
				// Dragged object: onto an empty after a start, user knot, angle or a knot's chain
				// slot, f2 inserts a new knot carrying it. Onto an object hanging on a knot
				// branch, f1 only swaps the image type.
				case ClassType.Object :
					switch(goDrop.m_classType)
					{
						case ClassType.Empty :		
							switch(goDropActivGo.m_classType)
							{
								case ClassType.Start : 
									f2(goDrag, goDropActivGo, nDropActivIndex, goDrop); return true;
								case ClassType.UserKnot : 
									f2(goDrag, goDropActivGo, nDropActivIndex, goDrop); return true;
								case ClassType.AngleUser : 
									f2(goDrag, goDropActivGo, nDropActivIndex, goDrop); return true;
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 0: f2(goDrag, goDropActivGo, nDropActivIndex, goDrop); return true;
									// An empty on a knot's branch slot is accepted without any
									// change.
									case 1:	return true;
								}
									break;
							}
							break;
						case ClassType.Object :			
							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser:	return true;
								case ClassType.UserKnot:		return true; 
								case ClassType.Start :		return true;
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1: f1(goDrag, goDrop); return true;
								}
									break;
							}
							break;
						case ClassType.UserKnot :	
							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser:		return true;
								case ClassType.UserKnot:		return true; 
								case ClassType.Start :			return true;
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1: return true;
								}
									break;
							}
							break;
						case ClassType.AngleUser :	
							switch(goDropActivGo.m_classType)
							{
									case ClassType.AngleUser: return true; 
									case ClassType.UserKnot:	return true; 
									case ClassType.Start : 	return true; 
									case ClassType.Knot : switch (nDropActivIndex)
									{
										case 1: return true;
									}
									break;
							}
							break;
					}
					break;
	
				// Dragged user knot: onto an empty, f3 inserts a knot whose branch holds a new
				// user knot. Onto an object on a knot branch, f4 puts a user knot with two empties
				// into that branch slot. After an angle, nothing changes.
				case ClassType.UserKnot :
					switch(goDrop.m_classType)
					{
						case ClassType.Empty :		

							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.Start : 		f3(goDropActivGo, nDropActivIndex, goDrop);	return true; 
								case ClassType.UserKnot : 	f3(goDropActivGo, nDropActivIndex, goDrop);	return true; 
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 0:	f3(goDropActivGo, nDropActivIndex, goDrop);	return true;
									case 1:	return true;
								}
								break;
							}
							break;

						case ClassType.Object :		
			
							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.UserKnot : 	return true; 
								case ClassType.Start : 		return true; 
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1:	f4(goDropActivGo, nDropActivIndex);	return true; 
								}
								break;
							}
							break;

						case ClassType.UserKnot :	

							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.UserKnot : 	return true; 
								case ClassType.Start : 		return true; 
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1:	return true;
								}
								break;
							}
							break;

						case ClassType.AngleUser :	

							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.UserKnot : 	return true; 
								case ClassType.Start : 		return true; 
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1:	return true;
								}
								break;
							}
							break;
					}
					break;

				// Dragged angle: onto an empty after a start or on a knot's chain slot, f6 inserts
				// a knot with the angle on its branch. Onto an object on a knot branch, f5 puts
				// the angle into the branch slot.
				case ClassType.AngleUser :
					switch(goDrop.m_classType)
					{
						case ClassType.Empty :		

							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.UserKnot : 	return true; 
								case ClassType.Start : 		f6(goDropActivGo, nDropActivIndex, goDrag, goDrop); return true;
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 0:	f6(goDropActivGo, nDropActivIndex, goDrag, goDrop); return true;
									case 1:	return true;
								}
								break;
							}
							break;
						case ClassType.Object :		
			
							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.UserKnot : 	return true; 
								case ClassType.Start : 		return true; 
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1:	f5(goDropActivGo, nDropActivIndex, goDrag, goDrop); return true;
								}
								break;
							}
							break;

						case ClassType.UserKnot :	

							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.UserKnot : 	return true; 
								case ClassType.Start : 		return true; 
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1:	return true;
								}
								break;
							}
							break;

						case ClassType.AngleUser :	

							switch(goDropActivGo.m_classType)
							{
								case ClassType.AngleUser :	return true;
								case ClassType.UserKnot : 	return true; 
								case ClassType.Start : 		return true; 
								case ClassType.Knot : switch (nDropActivIndex)
								{
									case 1:	return true;
								}
								break;
							}
							break;
					}
					break;

				// Start dropped on start: s1 queues a remove-and-copy command, and its result
				// decides whether a rebuild follows.
				case ClassType.Start :
					switch(goDrop.m_classType)
					{
						case ClassType.Start :
							return s1(goDrag, goDrop); 
					}
					break;
			}
			return true;
		}

		private bool EraseObject(GraphicObject_Base goDrag)
		{
			// Removes a dragged object that was dropped outside any target. Objects owned by grids
			// other than Floor or Strand are refused with false, and every other path returns
			// true. Only the predecessor from the in variant is looked at. An object, user knot or
			// angle on a knot's branch slot 1 removes that whole knot through e1; elsewhere
			// nothing changes.
			if(goDrag.OwnerType != GridType.Floor && goDrag.OwnerType != GridType.Strand)
				return false;

			GraphicObject_Base goDragGoIn;
			int nDragIndex = goDrag.GetInPipeCollectionIndex(out goDragGoIn, true);

			GraphicObject_Base goDragActivGo;
			int nDragActivIndex = nDragIndex;
			goDragActivGo	    = goDragGoIn;

			switch(goDrag.m_classType)
			{
				case ClassType.Object :
				{
					switch(goDragActivGo.m_classType)
					{
						case ClassType.AngleUser:
							return true;
                        case ClassType.UserKnot:
							return true; 
						case ClassType.Start:
							return true;
						case ClassType.Knot:
							switch (nDragActivIndex)
							{
							case 1:
								e1(goDragActivGo);
								return true;
							}
							break;
					}
					break;
				}
				case ClassType.UserKnot:
					switch(goDragActivGo.m_classType)
					{
                        case ClassType.AngleUser:
							return true;
						case ClassType.UserKnot:
							return true; 
						case ClassType.Start:
							return true;
						case ClassType.Knot:
							switch (nDragActivIndex)
							{
							case 1:
								e1(goDragActivGo);
								return true;
							}
							break;
					}
					break;
				
				case ClassType.AngleUser:
				{
					switch(goDragActivGo.m_classType)
					{
						case ClassType.AngleUser:
							return true; 
						case ClassType.UserKnot:	
							return true; 
						case ClassType.Start:
							return true;
						case ClassType.Knot:
							switch (nDragActivIndex)
							{
							case 1:
								e1(goDragActivGo);
								return true;
							}
							break;
					}
					break;
				}
				// Erasing a start resets both of its outputs to new empties through eAll.
				case ClassType.Start:
					eAll(goDrag);
					return true;
			}

			return true;
		}

		/// <summary>
		/// Swaps the two outputs of the main start, moving the right-hand tree to the left and the
		/// left to the right, then rebuilds and redraws. Later start elements keep their sides.
		/// </summary>
		public void MirrorStartObject ()
		{
			GraphicObject_Start goStart = m_Data.m_goMainStart;
			PipeCollection pcLeft,pcRight;

			// Both collections are read before reconnecting, so the second ConnectOut is not
			// working from the result of the first.
			pcLeft = goStart.GetPipeCollectionOut(0);
			pcRight = goStart.GetPipeCollectionOut(1);

			goStart.ConnectOut(pcLeft,1);
			goStart.ConnectOut(pcRight,0);

			RebuildPipeNetwork();
			Redraw();
		}

		// Knot
		//
		//        | 
		//   --+--
		//
		public void eAll(GraphicObject_Base goDrag)
		{
			// Gives goDrag a separate new empty on output 0 and on output 1, because each output
			// needs its own object.
			GraphicObject_Empty goEmpty;

			CreateFloorGO_Empty(out goEmpty);
			goDrag.ConnectOut(goEmpty, 0);
			CreateFloorGO_Empty(out goEmpty);
			goDrag.ConnectOut(goEmpty, 1);
		}

		//  Knot entfernen
		//
		//     | == 
		//     |      
		//     | == 
		//


		public void e1(GraphicObject_Base goSwitch)
		{
			// Takes a knot out of its chain. The predecessor's slot that led to the knot is
			// connected to the knot's output-0 collection, so the chain continues past the knot
			// and its output-1 branch is no longer reached from the predecessor. ClearSection is
			// called on the knot's incoming collection, and the continuing section, if any, now
			// begins at the predecessor. goSwitch must be a GraphicObject_Knot or the cast throws.
			// Example: start→K1→K2 with branch X on K1 becomes start→K2.
			GraphicObject_Knot goDragOld = (GraphicObject_Knot) goSwitch; 
			GraphicObject_Base goThatIn;
			PipeCollection pcThatLeft;
						
			int nThatIn;
				
			nThatIn =  goDragOld.GetInPipeCollectionIndex(out goThatIn, false);
			goDragOld.GetPipeCollectionIn().ClearSection();
					
			pcThatLeft = goDragOld.GetPipeCollectionOut(0);
			goThatIn.ConnectOut(pcThatLeft, nThatIn);
			if(pcThatLeft.Section != null)
				pcThatLeft.Section.Begin = goThatIn;
		}


		//
		//		+--- > = 
		//
		public void f1(GraphicObject_Base goDrag, GraphicObject_Base goDrop)
		{
			// Object dropped on object: only the target's SubType changes, and the tree shape
			// stays as it is. Both arguments must be GraphicObject_Object.
			GraphicObject_Object goDropReplace = (GraphicObject_Object) goDrag;

			((GraphicObject_Object) goDrop).SubType = goDropReplace.SubType;
		}


		//
		//  +--<  	--+--    |	   │
		//   
		public void f2(GraphicObject_Base goDrag, GraphicObject_Base goIn, int ngoInIndex, GraphicObject_Base goDrop)
		{
			// Inserts a new knot in the slot where goDrop hung under goIn. The knot's branch
			// (output 1) gets the object GoFactroy returns for goDrag, and its chain slot (output
			// 0) gets a new empty so the chain can still grow. The knot's side comes from goDrop's
			// column, which must be set.
			GraphicObject_Knot goKnot;
			GraphicObject_Empty goDropNew;

			int nSide = goDrop.Column.m_nSide;
			CreateFloorGO_Knot(out goKnot, nSide);
			// goDrag is replaced by the instance GoFactroy hands back, and that instance is what
			// gets connected.
			goDrag.GoFactroy(this, out goDrag);
			goKnot.ConnectOut(goDrag, 1);
			goIn.ConnectOut(goKnot, ngoInIndex);

			CreateFloorGO_Empty(out goDropNew);
			goKnot.ConnectOut(goDropNew, 0);
		}


		//			  +-- = 
		//   --+--    |
		//            |
		//
		public void f3(GraphicObject_Base goIn, int ngoInIndex, GraphicObject_Base goDrop)
		{
			// Works like f2, but the knot's branch carries a new user knot with empties on both of
			// its outputs. That leaves three open drop places: the knot's chain slot and the two
			// user-knot outputs.
			GraphicObject_Knot goKnot;
			GraphicObject_Knot_User  goKnotNew;
			GraphicObject_Empty goDropNew;

			int nSide = goDrop.Column.m_nSide;
			CreateFloorGO_Knot(out goKnot, nSide);
			CreateFloorGO_Knot_User(out goKnotNew);
			goKnot.ConnectOut(goKnotNew, 1);
			goIn.ConnectOut(goKnot, ngoInIndex);

			CreateFloorGO_Empty(out goDropNew);
			goKnot.ConnectOut(goDropNew, 0);

			CreateFloorGO_Empty(out goDropNew);
			goKnotNew.ConnectOut(goDropNew, 0);
			CreateFloorGO_Empty(out goDropNew);
			goKnotNew.ConnectOut(goDropNew, 1);
		}


		//
		//        |       +-- = 
		//      --+--  -- +    
		//        |       |
		//
		public void f4(GraphicObject_Base goIn, int ngoInIndex)
		{
			// Puts a new user knot into goIn's slot ngoInIndex, in place of whatever hung there,
			// and gives both of its outputs empties. The user knot is fully wired before it is
			// attached.
			GraphicObject_Knot_User goKnotNew;
			CreateFloorGO_Knot_User(out goKnotNew);

			GraphicObject_Empty goDropNew;
			CreateFloorGO_Empty(out goDropNew);
			goKnotNew.ConnectOut(goDropNew, 0);
			CreateFloorGO_Empty(out goDropNew);
			goKnotNew.ConnectOut(goDropNew, 1);

			goIn.ConnectOut(goKnotNew, ngoInIndex);
		}


		//
		// Winkel auf Schalter gezogen 
		//
		//
		//  +--<  	--+--    |	   │
		//
		public void f5(GraphicObject_Base goIn, int ngoInIndex, GraphicObject_Base goDrag, GraphicObject_Base goDrop)
		{
			// Angle dropped on a branch object: a new angle with the dragged angle's AngleSubType
			// and goDrop's side takes goIn's slot and ends in a new empty. goDrag must be a
			// GraphicObject_Angle_User.
			GraphicObject_Angle_User oldAngleObject = (GraphicObject_Angle_User) goDrag;

			GraphicObject_Angle_User goAngleUserNew;
			GraphicObject_Empty goDropNew;

			int nSide = goDrop.Column.m_nSide;
			CreateFloorGO_Angle_User(out goAngleUserNew, oldAngleObject.AngleSubType, nSide);

			CreateFloorGO_Empty(out goDropNew);

			goIn.ConnectOut(goAngleUserNew, ngoInIndex);
			goAngleUserNew.ConnectOut(goDropNew, 0);

		}



		//
		// Winkel  auf  leeren Schalter  
		//
		//  +--<  	--+--    |	   │
		//
		public void f6(GraphicObject_Base goIn, int ngoInIndex, GraphicObject_Base goDrag, GraphicObject_Base goDrop)
		{
			// Angle dropped on an empty: a new knot is inserted at goIn's slot, a new angle with
			// the same AngleSubType and goDrop's side goes on the knot's branch, and new empties
			// go on the knot's chain slot and behind the angle. goDrag must be a
			// GraphicObject_Angle_User.
			GraphicObject_Angle_User oldAngle = (GraphicObject_Angle_User) goDrag;

			GraphicObject_Angle_User goAngleNew;
			GraphicObject_Empty goDropNew;

			int nSide = goDrop.Column.m_nSide;

			CreateFloorGO_Knot(out GraphicObject_Knot goKnotNew, nSide);
			CreateFloorGO_Angle_User(out goAngleNew, oldAngle.AngleSubType, nSide);

			CreateFloorGO_Empty(out goDropNew);

			goIn.ConnectOut(goKnotNew, ngoInIndex);
			goKnotNew.ConnectOut(goAngleNew, 1);
			goKnotNew.ConnectOut(goDropNew, 0);

			CreateFloorGO_Empty(out goDropNew);
			goAngleNew.ConnectOut(goDropNew, 0);
		}


		//
		//   <--<--<--   --+--    >-->-->-->  
		//
		public bool s1(GraphicObject_Base goDrag, GraphicObject_Base goDrop)
		{
			// Stores a remove-and-copy command and both starts in m_Data for handling later. It
			// returns false for a drop target owned by a Floor grid, so no rebuild happens now;
			// targets in other grids return true and trigger the rebuild.
			m_Data.m_waitCommand	= Command.cmdRemoveAndCopy_Handler_Floor;
			m_Data.m_goWaitCmdGoDrag = goDrag;
			m_Data.m_goWaitCmdGoDrop = goDrop;

			if (goDrop.OwnerType == GridType.Floor)
			{
				return false;
			}

			return true; 
		}

		/// <summary>
		/// Passes m_Data to the receiver without rebuilding, so the layout must already match the
		/// tree.
		/// </summary>
		public void Redraw()
		{
			m_DataReceiver.OnReceiveData(m_Data, true);
		}
 
		/// <summary>
		/// Builds a new tree and stores its start in m_Data.m_goMainStart, replacing the previous
		/// one. Cases 0 to 3 build fixed networks; the default case turns the imported-object lists
		/// into one chain per side. No layout is computed here, which is why Init calls
		/// RebuildPipeNetwork next.
		/// </summary>
		private void ArrangeObjects_Create(int nType)
		{
			switch (nType) 
			{
					// ######################## SIMULATE: TW 
				case 0:
				{
					// Fixed tree: start output 1 gets one knot with an object on its branch and an
					// empty after it. Output 0 gets a knot carrying a user knot, a second knot, a
					// second user knot and two angles, with TW01_Waschtisch objects on the open
					// branches and a TW00_Ventil pipe added on one connection.
					CreateFloorGO_Start(out GraphicObject_Start goStart);

					CreateFloorGO_Knot(out GraphicObject_Knot goKnot1, 0);
					CreateFloorGO_Knot(out GraphicObject_Knot goKnot2, 0);
					CreateFloorGO_Knot(out GraphicObject_Knot goKnot3, 0);

					CreateFloorGO_Empty(out GraphicObject_Empty goEmpty1);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmpty2);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmpty3);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmpty4);

					CreateFloorGO_Object(out GraphicObject_Object goObject1, ImageType.TW01_Waschtisch);
					CreateFloorGO_Object(out GraphicObject_Object goObject2, ImageType.TW01_Waschtisch);
					CreateFloorGO_Object(out GraphicObject_Object goObject3, ImageType.TW01_Waschtisch);
					CreateFloorGO_Object(out GraphicObject_Object goObject4, ImageType.TW01_Waschtisch);
					CreateFloorGO_Object(out GraphicObject_Object goObject5, ImageType.TW01_Waschtisch);

					CreateFloorGO_Knot_User(out GraphicObject_Knot_User goKnotUser1);
					CreateFloorGO_Knot_User(out GraphicObject_Knot_User goKnotUser2);
					CreateFloorGO_Knot_User(out GraphicObject_Knot_User goKnotUser3);

					CreateFloorGO_Angle_User(out GraphicObject_Angle_User goAngleUser1, ImageType.TW_GO_ANGLE_RIGHT, 0);
					CreateFloorGO_Angle_User(out GraphicObject_Angle_User goAngleUser2, ImageType.TW_GO_ANGLE_RIGHT, 0);

					// goStart
					PipeCollection pcFirstKnot		= goStart.ConnectOut(goKnot3, 1);
					PipeCollection pcSecondKnot		= goKnot3.ConnectOut(goEmpty4, 0);
					PipeCollection pcFirstKnotUser	= goKnot3.ConnectOut(goObject4, 1);

					PipeCollection pcSecondKnotUser	= goStart.ConnectOut(goKnot1,0);
					PipeCollection pcUserKnot1		= goKnot1.ConnectOut(goKnotUser1, 1);
					PipeCollection pcUserKnot2		= goKnotUser1.ConnectOut(goKnot2, 1);
					PipeCollection pcAngleUser		= goKnot2.ConnectOut(goAngleUser2, 0);

					PipeCollection pcTW				= goAngleUser2.ConnectOut(goEmpty1, 0);

					PipeCollection pcThirdKnotUser	= goKnot2.ConnectOut(goKnotUser2, 1);
					PipeCollection pcPump			= goKnotUser2.ConnectOut(goObject2, 1);
					pcPump.AddPipe(ImageType.TW00_Ventil);

					PipeCollection pcVenti			= goKnotUser2.ConnectOut(goObject3, 0);
					PipeCollection pcGully			= goKnotUser1.ConnectOut(goObject1, 0);

					PipeCollection pcAngleKnotUser	= goKnot1.ConnectOut(goAngleUser1, 0);
					PipeCollection pcSecondEmpty	= goAngleUser1.ConnectOut(goEmpty3, 0);
					
					m_Data.m_goMainStart			= goStart;
					break;
				}
					// ######################## SIMULATE: AW 
				case 1: 
				{
					// Three start elements linked with SetNextStartElement: the first carries only
					// empties and the next two carry an object on each output, so BuildRaster
					// gives each start its own row.
					CreateFloorGO_Start(out GraphicObject_Start goStart3);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmptyRight);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmptyLeft);
					goStart3.ConnectOut(goEmptyRight, 0);
					goStart3.ConnectOut(goEmptyLeft, 1);

					m_Data.m_goMainStart = goStart3;

					CreateFloorGO_Start(out GraphicObject_Start goStart);
					CreateFloorGO_Object(out GraphicObject_Object goObjectRight,ImageType.TW01_Waschtisch);
					CreateFloorGO_Object(out GraphicObject_Object goObjectLeft, ImageType.TW01_Waschtisch);
					goStart.ConnectOut(goObjectRight,0);
					goStart.ConnectOut(goObjectLeft,1);

					goStart3.SetNextStartElement(goStart);

					CreateFloorGO_Start(out GraphicObject_Start goStart2);
					CreateFloorGO_Object(out GraphicObject_Object goObjectRight2,ImageType.TW01_Waschtisch);
					CreateFloorGO_Object(out GraphicObject_Object goObjectLeft2, ImageType.TW01_Waschtisch);
					goStart2.ConnectOut(goObjectRight2,0);
					goStart2.ConnectOut(goObjectLeft2,1);

					goStart.SetNextStartElement(goStart2);
					break;
				}
					// ######################## SIMULATE: Clear
				case 2:
				{
					// A bare start with an empty on each output; case 3 builds the same.
					CreateFloorGO_Start(out GraphicObject_Start goStart);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmptyRight);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmptyLeft);
					goStart.ConnectOut(goEmptyRight, 0);
					goStart.ConnectOut(goEmptyLeft, 1);

					m_Data.m_goMainStart = goStart;

					break;
				}
					// ######################## SIMULATE: NG
				case 3:
				{
					CreateFloorGO_Start(out GraphicObject_Start goStart);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmptyRight);
					CreateFloorGO_Empty(out GraphicObject_Empty goEmptyLeft);
					goStart.ConnectOut(goEmptyRight, 0);
					goStart.ConnectOut(goEmptyLeft, 1);

					m_Data.m_goMainStart = goStart;

					break;
				}
				default:
				{
					// Each side becomes start→K0→K1…→Kn-1→empty along output 0, with symbol i on
					// output 1 of knot i. Example with right entries A and B: A.m_pcHorz is
					// start→K0, A.m_pcVert is K0→A, B.m_pcHorz is K0→K1, and B.m_pcVert is set to
					// null because B is the last entry.
					int importedObjectListSizeR = m_importedObjectListR.Count;
					int importedObjectListSizeL = m_importedObjectListL.Count;

					Handler_Floor.ImportedObject importedObject;

					// Knots are kept by index so knot i can be attached to knot i-1 in the loop.
					GraphicObject_Object[] goObjectR	= new GraphicObject_Object[importedObjectListSizeR]; 
					GraphicObject_Empty goEmptyR;
					GraphicObject_Knot[] goKnotVertR	= new GraphicObject_Knot[importedObjectListSizeR]; 
					
					GraphicObject_Object[] goObjectL	= new GraphicObject_Object[importedObjectListSizeL]; 
					GraphicObject_Empty goEmptyL;
					GraphicObject_Knot[] goKnotVertL	= new GraphicObject_Knot[importedObjectListSizeL]; 
					
					int i;
					int nSide;
					nSide = 0;
					i = 0;  

					CreateFloorGO_Start(out GraphicObject_Start goStart);

					// With no right entries, the right output just gets an empty.
					if (m_importedObjectListR.Count > 0)
					{
					
						CreateFloorGO_Empty(out goEmptyR);
						CreateFloorGO_Knot(out goKnotVertR[0], nSide);

						// Entry 0 is wired before the loop because its horizontal link comes from
						// the start; the loop passes over i == 0 and only counts it.
						importedObject	= (Handler_Floor.ImportedObject) m_importedObjectListR[0];
						CreateFloorGO_Object(out goObjectR[0], importedObject.m_imgType);

						importedObject.m_pcHorz = goStart.ConnectOut(goKnotVertR[0],0);	// neu für data
						importedObject.m_pcVert = goKnotVertR[0].ConnectOut(goObjectR[0],1);	// neu für data

						foreach (Handler_Floor.ImportedObject currentObj in m_importedObjectListR)
						{
							if (i > 0)
							{
								CreateFloorGO_Knot(out goKnotVertR[i], nSide);
								CreateFloorGO_Object(out goObjectR[i], currentObj.m_imgType);
						
								importedObject	    = currentObj;

								importedObject.m_pcHorz = goKnotVertR[i-1].ConnectOut(goKnotVertR[i],0);	// neu für data
								importedObject.m_pcVert = goKnotVertR[i].ConnectOut(goObjectR[i],1);	    // neu für data
							}
							i++;
					
							// After the increment, i equals Count exactly on the last entry.
							// Nulling m_pcVert makes AddSectionValuesToImportedObjects skip it,
							// although the knot-to-object connection still exists.
							if (m_importedObjectListR.Count == i)
							{
								importedObject.m_pcVert = null; // letzter obj muß keinen senkrechten Pipe haben
							}
						}
						// i now equals Count, so i-1 is the last knot, and it closes the chain
						// with an empty on output 0.
						goKnotVertR[i-1].ConnectOut(goEmptyR, 0);
					}
					else
					{
						CreateFloorGO_Empty(out GraphicObject_Empty goEmpty);
						goStart.ConnectOut(goEmpty, 0);
					}


					// The left side repeats the same steps with side 1.
					nSide = 1;
					i = 0;

					if (m_importedObjectListL.Count > 0)
					{
						CreateFloorGO_Knot(out goKnotVertL[0], nSide);

						importedObject	= (Handler_Floor.ImportedObject) m_importedObjectListL[0];
						CreateFloorGO_Object(out goObjectL[0], importedObject.m_imgType);

						CreateFloorGO_Empty(out goEmptyL);

						// The first left knot hangs on start output 1; later left knots still
						// chain through output 0 of the previous knot.
						importedObject.m_pcHorz = goStart.ConnectOut(goKnotVertL[0],1);		// neu für data
						importedObject.m_pcVert = goKnotVertL[0].ConnectOut(goObjectL[0],1);	// neu für data

						foreach (Handler_Floor.ImportedObject currentObj in m_importedObjectListL)
						{
							if (i > 0)
							{
								CreateFloorGO_Knot(out goKnotVertL[i], nSide);
								CreateFloorGO_Object(out goObjectL[i], currentObj.m_imgType);

								importedObject = currentObj;

								importedObject.m_pcHorz = goKnotVertL[i-1].ConnectOut(goKnotVertL[i],0);	// neu für data
								importedObject.m_pcVert = goKnotVertL[i].ConnectOut(goObjectL[i],1);		// neu für data
							}
							i++;
					
							if (m_importedObjectListL.Count == i)
							{
								importedObject.m_pcVert = null; // letzter obj muß keinen senkrechten Pipe haben
							}
						}
						goKnotVertL[i-1].ConnectOut(goEmptyL, 0);
					}
					else
					{
						CreateFloorGO_Empty(out GraphicObject_Empty goEmpty);
						goStart.ConnectOut(goEmpty, 1);
					}
					m_Data.m_goMainStart = goStart;
					
					break;
				}
			}
		}

		
		//***********************************************

		private void ArrangeObjects_BuildRaster()
		{
			// Gives every object of each start element a column and a row. Each start gets a new
			// row at the front of YAxisList, and a depth-first iterator visits its tree. An
			// object's Dir moves that side's column cursor: dirIn one column toward index 0,
			// dirOut one toward the end, dirUp to the next row after blocking the current column.
			// A blocked neighbour makes a fresh column be inserted, and a fresh column is itself
			// blocked when the object's BlockIt returns true.
			Column[]			currentColumnContainer	= new Column[2];
			Column				tempColumn;
			Direction[]			dirArray				= new Direction[2];

			m_Data.XAxisList[0].Clear();
			m_Data.XAxisList[1].Clear();
			m_Data.YAxisList.Clear();

			Row row = null;
			for(GraphicObject_Start goStart = m_Data.m_goMainStart; goStart != null; goStart = goStart.GetNextStartElement(false))
			{
				int side = 0;
				row = new Row();
				// Inserting at 0 puts the rows of later start elements before earlier ones, so
				// BuildRasterIndex gives them lower indices and larger y offsets.
				m_Data.YAxisList.Insert(0, row);
		
				// Both sides begin each start element walking outward with no current column.
				dirArray[0] = Direction.dirOut;
				dirArray[1] = Direction.dirOut;

				currentColumnContainer[0] = null;
				currentColumnContainer[1] = null;

				GoTreeForwardIterator goTreeIter = new GoTreeForwardIterator(goStart);
				tempColumn = null;
				foreach(GraphicObject_Base currentGo in goTreeIter)
				{
					// dirHold objects inherit the side's last direction and store it, so later
					// passes see the resolved value.
					if (currentGo.Dir != Direction.dirHold)
						dirArray[side] = currentGo.Dir;
					currentGo.Dir = dirArray[side];

					// The first visit places the object; a later visit means the walk has come
					// back to a branch point.
					if (!currentGo.bInserted)
					{
						// Objects and angles are gathered per side into m_nCustomerObjectList in
						// visit order.
						if (currentGo.m_classType == ClassType.Object ||
							currentGo.m_classType == ClassType.AngleUser)
						{
							m_Data.m_nCustomerObjectList[side].Add(currentGo);
						}

						if (dirArray[side] == Direction.dirIn)
						{
							if (currentColumnContainer[side] != null)
							{
								// Walking inward moves one column toward index 0; a blocked
								// neighbour gets a fresh column inserted at the current index, so
								// it lands before the column just left. If the current column is
								// already at index 0, the cursor stays in it.
								int index = m_Data.XAxisList[side].IndexOf(currentColumnContainer[side]); 
								if (index > 0)
								{
									currentColumnContainer[side] = (Column) m_Data.XAxisList[side][index - 1]; 
									if (currentColumnContainer[side].m_bBlock)
									{
										currentColumnContainer[side] = new Column(side);
										if (currentGo.BlockIt())
											currentColumnContainer[side].m_bBlock = true;
										m_Data.XAxisList[side].Insert(index, currentColumnContainer[side]);
									}

								}
							}
							else
							{
								currentColumnContainer[side] = new Column(side);
								if (currentGo.BlockIt())
									currentColumnContainer[side].m_bBlock = true;
								m_Data.XAxisList[side].Add(currentColumnContainer[side]);
							}
							currentGo.Column = currentColumnContainer[side];
							currentGo.Row = row;
						}
						else if (dirArray[side] == Direction.dirOut)
						{
							// Outward: move to the next column and insert a fresh one there if
							// that column is blocked, or append a new column when the cursor is
							// unset or already at the end.
							bool bInsertNewColumn = false;

							if (currentColumnContainer[side] == null)
							{
								bInsertNewColumn = true;
							}
							else
							{
								int index = m_Data.XAxisList[side].IndexOf(currentColumnContainer[side]);
								if (index >= 0)
								{
									if (index + 1 < m_Data.XAxisList[side].Count)
									{
										currentColumnContainer[side] = (Column) m_Data.XAxisList[side][index+1];
										if (currentColumnContainer[side].m_bBlock)
										{
											currentColumnContainer[side] = new Column(side);
											if (currentGo.BlockIt())
												currentColumnContainer[side].m_bBlock = true;
											m_Data.XAxisList[side].Insert(index+1, currentColumnContainer[side]);
										}
									}
									else
									{
										bInsertNewColumn = true;
									}
								}
							}
							if (bInsertNewColumn)
							{
								if (currentGo.m_classType == ClassType.Start && m_Data.XAxisList[side].Count > 0)//Damit die Startobj am rechten Ende des Rasters stehen
								{
									// A start that finds columns already present goes into column
									// 0 while the cursor jumps to the last column; tempColumn
									// marks that the normal placement below is skipped for this
									// one object.
									currentGo.Row = row;
									currentGo.Column	= (Column) m_Data.XAxisList[side][0];
											currentColumnContainer[side] = (Column) m_Data.XAxisList[side][m_Data.XAxisList[side].Count-1];
									tempColumn = currentColumnContainer[side];
								}
								else
								{
									currentColumnContainer[side] = new Column(side);
									if (currentGo.BlockIt())
										currentColumnContainer[side].m_bBlock = true;
									m_Data.XAxisList[side].Add(currentColumnContainer[side]);
								}
							}
							
							// tempColumn is set only right after the start case above; clearing it
							// here keeps the start in column 0 instead of the cursor column.
							if (tempColumn != null)
							{
								tempColumn = null;
							}
							else
							{
								currentGo.Column	= currentColumnContainer[side];
								currentGo.Row		= row;
							}
						}
						else if (dirArray[side] == Direction.dirUp) 
						{
							// Upward: the current column is marked blocked so later moves insert
							// new columns instead of reusing it, then the object moves to the next
							// row, appending one if none exists. A cursor column must already
							// exist on this side.
							int index = m_Data.YAxisList.IndexOf(row);
							if (index >= 0)
							{
 								currentColumnContainer[side].m_bBlock = true;
								currentGo.Column = currentColumnContainer[side];

								if (index + 1 < m_Data.YAxisList.Count)
								{
									row = (Row) m_Data.YAxisList[index + 1];
								}
								else
								{
									row = new Row();
									m_Data.YAxisList.Add(row);
								}

 								currentGo.Column = currentColumnContainer[side];
								currentGo.Row = row;
							}
						}

						// Registers the object in its column and flags it, so a second visit takes
						// the return path.
						currentGo.AddThisToColumnContainer();
						currentGo.bInserted = true;
					}
					else if (currentGo.m_classType == ClassType.Start)
					{
						// Coming back to a start switches to the next side, which resumes in the
						// start's row at that side's last column or in a new one.
						side++;
						row = currentGo.Row; 
  
						if (m_Data.XAxisList[side].Count > 0)
						{
							currentColumnContainer[side] = (Column) m_Data.XAxisList[side][m_Data.XAxisList[side].Count-1];
						}
						else
						{ 
							row = currentGo.Row;
							currentColumnContainer[side] = new Column(side);
							if (currentGo.BlockIt())
								currentColumnContainer[side].m_bBlock = true;
							m_Data.XAxisList[side].Add(currentColumnContainer[side]);
						}
					}
					else
					{
						// Back at a branch point, the cursor returns to that object's column and
						// row so the next subtree grows from there.
						currentColumnContainer[side] = currentGo.Column;
						row = currentGo.Row;
					}
				}
			}
		}


		/// <summary>
		/// Numbers the columns of each side and the rows from 0 in list order and gives each an
		/// offset in icon units. Left columns run from (leftCount-1)*24 down to 0; right columns
		/// start at that same value and grow by 24. Example: 3 left and 2 right columns give left
		/// 48, 24, 0 and right 48, 72; 3 rows get 48, 24, 0 for indices 0, 1, 2.
		/// </summary>
		private void ArrangeObjects_BuildRasterIndex()
		{
			int xOffset;
			int yOffSet;

			// The counters end equal to the list sizes; FillSpaces uses m_nIndexRow as its row
			// count.
			m_Data.m_nIndexColRight	= 0;
			m_Data.m_nIndexColLeft	= 0;
			m_Data.m_nIndexRow		= 0;

			// Left - side
			xOffset = (m_Data.XAxisList[1].Count - 1) * m_nIconWidth;
			foreach(Column column in m_Data.XAxisList[1])
			{
				column.m_nxOffSet = xOffset;
				column.Index = m_Data.m_nIndexColLeft++;
				xOffset -= m_nIconWidth;
			}

			// Right-Side
			xOffset = (m_Data.XAxisList[1].Count - 1) * m_nIconWidth;
			foreach(Column column in m_Data.XAxisList[0])
			{
				column.m_nxOffSet = xOffset;
				column.Index = m_Data.m_nIndexColRight++;
				xOffset += m_nIconWidth;
			}

			yOffSet = (m_Data.YAxisList.Count - 1) * m_nIconHeight;
			foreach(Row row in m_Data.YAxisList)
			{
				row.m_nyOffSet = yOffSet;
				row.Index = m_Data.m_nIndexRow++;
				yOffSet -= m_nIconHeight;
			}
		}


		/// <summary>
		/// Works only for Floor grids. For every start element, each pipe collection from its tree
		/// iterator gets its section assigned and its filler objects computed, and the fillers are
		/// placed into columns. Then a new start is linked in before the main start for each row
		/// whose index follows the main start's row. Example: a main start in row 1 of 4 rows gets
		/// new starts in rows 2 and 3.
		/// </summary>
		private void ArrangeObjects_FillSpaces()
		{
			if (m_handlerGridType != GridType.Floor)
				return;

			for(GraphicObject_Start goStart = m_Data.m_goMainStart; goStart != null; goStart = goStart.GetNextStartElement(false))
			{
				foreach(PipeCollection pc in new PipeCollectionTreeForwardIterator(goStart))
				{
					pc.AssignSection();
					pc.Fill(m_Data);
					foreach(GraphicObject_PipeFiller pf in pc.m_FillerList)
					{
						pf.AddThisToColumnContainer();
					}
				}
			}

			if(m_Data.m_goMainStart != null)
			{
				// At least one right column must exist, because XAxisList[0][0] receives every
				// padding start.
				Column rightMostColumn = (Column) m_Data.XAxisList[0][0];

				GraphicObject_Start goStart = m_Data.m_goMainStart;
				for(int i = m_Data.m_goMainStart.Row.Index + 1; i < m_Data.m_nIndexRow; ++i)
				{
					// Each new start becomes the previous element of the one made before it, so
					// the chain grows one row per step.
					GraphicObject_Start goStartNew = new GraphicObject_Start(this, true);
					goStart.SetPrevStartElement(goStartNew);	
					goStartNew.Row = (Row) m_Data.YAxisList[i];
					goStartNew.Column = rightMostColumn;
					goStartNew.AddThisToColumnContainer();
					goStart = goStartNew;
				}
			}
		}

		/// <summary>
		/// These factories pass this handler as owner; the knot and angle factories also set the
		/// side (0 right, 1 left).
		/// </summary>
		private void CreateFloorGO_Start(out GraphicObject_Start graphicObjectStart)
		{
			graphicObjectStart = new GraphicObject_Start(this, false); 
		}

		private void CreateFloorGO_Empty(out GraphicObject_Empty graphicObjectEmpty)
		{
			graphicObjectEmpty = new GraphicObject_Empty(this);
		}

		private void CreateFloorGO_Object(out GraphicObject_Object graphicObjectObject, ImageType objectSubType)
		{
			graphicObjectObject = new GraphicObject_Object(objectSubType, this);
		}

		private void CreateFloorGO_Knot(out GraphicObject_Knot graphicObjectKnot, int nSide)
		{
			graphicObjectKnot = new GraphicObject_Knot(this); 
			graphicObjectKnot.Side = nSide;
		}
		
		private void CreateFloorGO_Knot_User(out GraphicObject_Knot_User graphicObjectKnotUser)
		{
			graphicObjectKnotUser = new GraphicObject_Knot_User(this);
		}
		
		private void CreateFloorGO_Angle_User(out GraphicObject_Angle_User graphicObjectAngleUser, ImageType angleSubType, int nSide)
		{
			graphicObjectAngleUser = new GraphicObject_Angle_User(angleSubType, this);
			graphicObjectAngleUser.Side = nSide;
		}

		/// <summary>
		/// Writes the XML from XML_CreateCloneObjects to strFileName; building that XML clears and
		/// refills the imported-object lists from the live tree.
		/// </summary>
		public void SaveFloorToFile(string strFileName)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc = XML_CreateCloneObjects();
			xmlDoc.Save(strFileName);
		}

		/// <summary>
		/// Returns the same XML without writing a file, and it also refills the imported-object
		/// lists.
		/// </summary>
		public XmlDocument FloorToXmlDocument()
		{
			return XML_CreateCloneObjects();
		}

		/// <summary>
		/// Loads the library file from the application path and takes the first trade element whose
		/// modul attribute names MyGlobals.g_startModul. It builds a clone from that element's
		/// nIndex-th flat child, counted from 0, using this handler's m_Modul. Returns null when no
		/// trade matches or nIndex is past the last flat; Enum.Parse throws on a modul value that
		/// is not a Modul name.
		/// </summary>
		public Handler_Floor LoadFloorFromLib(int nIndex, IReceiver_FloorData DataReceiver, IDropReceiver pParentForm, GridType gridTyp)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(Path.Combine(MyGlobals.g_strApplicationPath,MyGlobals.g_libFileName));
			XmlNode nodeFlatLib = xmlDoc.SelectSingleNode("flatlib");
			XmlNode nodeTrade = null;
			foreach (XmlNode node in nodeFlatLib.SelectNodes("trade"))
			{
				Modul modulType = (Modul) Enum.Parse(typeof(Modul), node.Attributes["modul"].Value);
				if ( modulType == MyGlobals.g_startModul)
				{
					nodeTrade = node;
					break;
				}
			}

			if (nodeTrade == null)
				return null;

			int i = 0;
			foreach (XmlNode node in nodeTrade.SelectNodes("flat"))
			{
				if (i == nIndex)
				{
					return createCloneObjectFromXmlKnot(m_Modul,
														xmlDoc,
														node,
														DataReceiver,
														pParentForm,
														gridTyp);
				}
				i++;
			}
			return null;
		}

		/// <summary>
		/// The file's trade attribute must equal m_Modul; otherwise a message is shown, null is
		/// returned and no handler is built.
		/// </summary>
		public Handler_Floor LoadFloorFromFile(string strFileName, IReceiver_FloorData DataReceiver, IDropReceiver pParentForm, GridType gridTyp)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(strFileName);
			XmlNode node = xmlDoc.SelectSingleNode("flat");
			Modul modul = (Modul) Enum.Parse(typeof(Modul), node.Attributes["trade"].Value);
			if (modul != m_Modul)
			{
				MessageBox.Show("Geöffnete Etage ist nicht vom aktuellem Gewerk");
			}
			else
			{
				return createCloneObjectFromXmlKnot(modul,
													xmlDoc,
													node,
													DataReceiver,
													pParentForm,
													gridTyp);
			}
			return null;
		}

		/// <summary>
		/// Clones by writing this floor to XML and reading it back, so only what the XML holds
		/// survives: the symbol chains, the pipe data and the room labels.
		/// </summary>
		public Handler_Floor createCloneObject(IReceiver_FloorData DataReceiver, IDropReceiver pParentForm, GridType gridType)
		{
			XmlDocument xmlDoc = new XmlDocument();

			xmlDoc = XML_CreateCloneObjects();
			XmlNode node = xmlDoc.SelectSingleNode("flat");

			return createCloneObjectFromXmlKnot(m_Modul, xmlDoc, node, DataReceiver, pParentForm, gridType);
		}

		/// <summary>
		/// Fills the shared MyGlobals.g_ClonedHandlerFloor, not this instance, and returns it after
		/// the parent has received cmdClone_Handler_Floor. The steps must run in this order:
		/// symbols are parsed into the lists, Init(modul, 4) builds the chains and sets m_pcHorz
		/// and m_pcVert, the pipe values are copied into those sections, and finally the receivers
		/// and grid type are attached.
		/// </summary>
		public Handler_Floor createCloneObjectFromXmlKnot(Modul modul,
														  XmlDocument xmlDoc,
														  XmlNode floorNode,
														  IReceiver_FloorData DataReceiver, 
														  IDropReceiver pParentForm, 
														  GridType gridType)
		{
 
			m_pParentForm.OnReceiveCommand(Command.cmdClone_Handler_Floor , 0, 0);

			// handler erzeugen
			MyGlobals.g_ClonedHandlerFloor.XML_AddCloneObjects(modul, xmlDoc, floorNode);
			MyGlobals.g_ClonedHandlerFloor.Init(modul, 4); 
				
 			MyGlobals.g_ClonedHandlerFloor.AddSectionValuesToImportedObjects();

			MyGlobals.g_ClonedHandlerFloor.SetNonSerialized(DataReceiver, pParentForm, gridType);

			return MyGlobals.g_ClonedHandlerFloor;
		}

		//
		//		XML
		//

		public bool XML_AddInnovaObjects (int Atom)
		{
			// Reads a file name from the global atom Atom, then imports each symbol of the file's
			// flow paths into the right or left list according to the path's side attribute.
			// Returns false with a message when the name is empty, the file is missing, or a
			// symbol id matches no ImageType; entries added before an unknown symbol stay in the
			// lists.
			char[] name = new char[256];

			// GlobalGetAtomName copies the atom name into the 256-char buffer, and the loop below
			// collects characters up to the first NUL.
			NativeWIN32.GlobalGetAtomName ((ushort)Atom, name, 256);
			string cFilename = "";
			int jj = 0;
			char c;
			while ((c = name[jj++]) != 0)
				cFilename += c.ToString();


			if ((cFilename == null) || (cFilename.Length == 0))
			{
				MessageBox.Show(" Invalid Filename (Zerolength)");
				return false;
			}
			else
			{
				if (!File.Exists(cFilename))
				{
					MessageBox.Show(cFilename + " not found");
					return false;
				}
			}

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(cFilename);

			foreach (XmlNode nodeSymbol in xmlDoc.SelectNodes("innova_HTSCHEMA/innova_FLOOR/innova_FLOW_PATH"))
			{
				bool bImageFound = false;
				foreach (XmlNode node in nodeSymbol.SelectNodes("innova_SYMBOL"))
				{

					String nr = node.Attributes["nr"].Value;
					String symbolName = node.Attributes["name"].Value;
					String imgSubTypeStr = node.Attributes["id"].Value;
					String innovaClass = node.Attributes["class"].Value;
					// Length and angle count are parsed with MyGlobals.g_CultureInfo rather than
					// the thread culture.
					double length = Convert.ToDouble(node.Attributes["length"].Value.ToString(MyGlobals.g_CultureInfo), MyGlobals.g_CultureInfo);
					int angelCount = Convert.ToInt32(node.Attributes["angles"].Value, MyGlobals.g_CultureInfo);

					// The search covers every image type from TW_BEGIN to ENDINDEX, not just the
					// current module. An id matches when the enum name after its first underscore,
					// upper-cased, equals it, so TW01_Waschtisch matches WASCHTISCH. A symbol
					// whose path side is neither left nor right counts as found but is not added.
					for (ImageType imageWasteWaterType = ImageType.TW_BEGIN; 
							      imageWasteWaterType < ImageType.ENDINDEX; 
								  imageWasteWaterType++)
					{
						string imageTypeString = imageWasteWaterType.ToString();

						if (imageTypeString.Substring(imageTypeString.IndexOf('_')+1).ToUpper() == imgSubTypeStr)
						{ 
							if (nodeSymbol.Attributes["side"].Value == "left")
							{
								AddImportedObjectL(imageWasteWaterType, length, angelCount);
							}
							else if (nodeSymbol.Attributes["side"].Value == "right")
							{
								AddImportedObjectR(imageWasteWaterType, length, angelCount);
							}
							bImageFound = true;
						}
					}
					if (!bImageFound)
					{
						MessageBox.Show("Unbekanntes Symbol - Import abgebrochen");
                        return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Parses the order/side elements: each side's room_label sets the matching room text, and
		/// each symbol becomes an ImportedObject, appended to that side's list in document order
		/// with its horz and vert pipe_data. An unknown id shows a message and ends the whole
		/// parse, leaving earlier entries in place. The lists are appended to, not cleared.
		/// </summary>
		public void XML_AddCloneObjects(Modul modul, XmlDocument xmlDoc, XmlNode floorNode)
		{

			foreach (XmlNode nodeOrderSide in floorNode.SelectNodes("order/side"))
			{
				if (nodeOrderSide.Attributes["direction"].Value == "right")
				{
					m_Data.m_strRoomTextRight =	nodeOrderSide.Attributes["room_label"].Value;
				}
				else if (nodeOrderSide.Attributes["direction"].Value == "left")
				{
					m_Data.m_strRoomTextLeft =	nodeOrderSide.Attributes["room_label"].Value;
				}

				bool bImageFound = false;
				foreach (XmlNode node in nodeOrderSide.SelectNodes("symbol"))
				{
					String nr = node.Attributes["nr"].Value;
					String imgSubTypeStr = node.Attributes["id"].Value;
					ImportedObject importedObject;

					// ImageTypes auf die verschiedenen Module reduzieren
					ImageType IMG_MODUL_BEGIN;
					ImageType IMG_MODUL_END;  
					// The module limits the search to its block of ImageType values, from its
					// BEGIN up to the next module's BEGIN; NG ends at ENDINDEX and any other
					// module falls back to the TW block.
					switch (modul)
					{
						case Modul.TW:
						{
							IMG_MODUL_BEGIN = ImageType.TW_BEGIN;
							IMG_MODUL_END	= ImageType.AW_BEGIN; 
							break;
						}
						case Modul.AW:
						{
							IMG_MODUL_BEGIN = ImageType.AW_BEGIN;
							IMG_MODUL_END	= ImageType.HZ_BEGIN; 
							break;
						}
						case Modul.HZ:
						{
							IMG_MODUL_BEGIN = ImageType.HZ_BEGIN;
							IMG_MODUL_END	= ImageType.NG_BEGIN; 
							break;
						}
						case Modul.NG:
						{
							IMG_MODUL_BEGIN = ImageType.NG_BEGIN;
							IMG_MODUL_END	= ImageType.ENDINDEX; 
							break;
						}
						default:
						{
							IMG_MODUL_BEGIN = ImageType.TW_BEGIN;
							IMG_MODUL_END	= ImageType.AW_BEGIN; 
							break;
						}
					}

					// The loop does not stop at the first match, so every value in the range whose
					// suffix equals the id adds an entry of its own.
					for (ImageType imageWasteWaterType = IMG_MODUL_BEGIN; 
									imageWasteWaterType < IMG_MODUL_END; 
									imageWasteWaterType++)
					{
						string imageTypeString = imageWasteWaterType.ToString();

						if (imageTypeString.Substring(imageTypeString.IndexOf('_')+1).ToUpper() == imgSubTypeStr)
						{
							importedObject = new Handler_Floor.ImportedObject(); 
							importedObject.m_imgType = imageWasteWaterType;

							// A symbol without a vert pipe_data element keeps the struct defaults,
							// which is how the last symbol of a side is written.
							foreach (XmlNode nodePipeData in node.SelectNodes("pipe_data"))
							{
								if (nodePipeData.Attributes["connection_dir"].Value == "horz")
								{
									importedObject.importedPipeData_Horz.m_dlength = Convert.ToDouble(nodePipeData.Attributes["length"].Value, MyGlobals.g_CultureInfo);
									importedObject.importedPipeData_Horz.m_nAngleCount = Convert.ToInt32(nodePipeData.Attributes["angle_count"].Value, MyGlobals.g_CultureInfo);
									// Convert.ToBoolean accepts the "True" and "False" text that
									// bool.ToString produces in XML_AddThisFloor.
									importedObject.importedPipeData_Horz.m_bAngleFromDrawing = Convert.ToBoolean(nodePipeData.Attributes["b_angle_from_drawing"].Value);
									importedObject.importedPipeData_Horz.m_bLengthFromDrawing = Convert.ToBoolean(nodePipeData.Attributes["b_length_from_Drawing"].Value);
								}
								else if (nodePipeData.Attributes["connection_dir"].Value == "vert")
								{
									importedObject.importedPipeData_Vert.m_dlength = Convert.ToDouble(nodePipeData.Attributes["length"].Value, MyGlobals.g_CultureInfo);
									importedObject.importedPipeData_Vert.m_nAngleCount = Convert.ToInt32(nodePipeData.Attributes["angle_count"].Value, MyGlobals.g_CultureInfo);
									importedObject.importedPipeData_Vert.m_bAngleFromDrawing = Convert.ToBoolean(nodePipeData.Attributes["b_angle_from_drawing"].Value);
									importedObject.importedPipeData_Vert.m_bLengthFromDrawing = Convert.ToBoolean(nodePipeData.Attributes["b_length_from_Drawing"].Value);
								}
							}
							if (nodeOrderSide.Attributes["direction"].Value == "left")
							{
								m_importedObjectListL.Add(importedObject);
							}
							else if (nodeOrderSide.Attributes["direction"].Value == "right")
							{
								m_importedObjectListR.Add(importedObject);
							}
							bImageFound = true;
						}
					}
					if (!bImageFound)
					{
						MessageBox.Show("Unbekanntes Symbol - Import abgebrochen");
                        return;
					}
				}
			}
		}

		/// <summary>
		/// Copies the stored pipe values into the sections of the live collections that
		/// ArrangeObjects_Create recorded, creating a Section where none exists, and calls
		/// SetGoModifyAuto with the updated data. It must run after Init has built the chains,
		/// since m_pcHorz is read without a null check. m_pcVert is null for each side's last entry
		/// and is skipped; m_bAngleFromDrawing is not transferred.
		/// </summary>
		public void AddSectionValuesToImportedObjects()
		{
			ImportedObject importedObject;
			foreach(ImportedObject currentObj in m_importedObjectListL)
			{
				importedObject	= (Handler_Floor.ImportedObject) currentObj;
				if (importedObject.m_pcHorz.Section == null)
				{
					importedObject.m_pcHorz.Section = new Section();
				}
				
				importedObject.m_pcHorz.Section.SectionData.m_nAngleCount	   = importedObject.importedPipeData_Horz.m_nAngleCount;
				importedObject.m_pcHorz.Section.SectionData.m_bLengthFromDrawing = importedObject.importedPipeData_Horz.m_bLengthFromDrawing;
				importedObject.m_pcHorz.Section.SectionData.m_dLength		   = importedObject.importedPipeData_Horz.m_dlength;
				importedObject.m_pcHorz.Section.SetGoModifyAuto(importedObject.m_pcHorz.Section.SectionData);

				if(importedObject.m_pcVert != null)
				{
					if (importedObject.m_pcVert.Section == null)
					{
						importedObject.m_pcVert.Section = new Section();
					}
					importedObject.m_pcVert.Section.SectionData.m_nAngleCount = importedObject.importedPipeData_Vert.m_nAngleCount;
					importedObject.m_pcVert.Section.SectionData.m_bLengthFromDrawing = importedObject.importedPipeData_Vert.m_bLengthFromDrawing;
					importedObject.m_pcVert.Section.SectionData.m_dLength	  = importedObject.importedPipeData_Vert.m_dlength;
					importedObject.m_pcVert.Section.SetGoModifyAuto(importedObject.m_pcVert.Section.SectionData);
				}
			}

			foreach(ImportedObject currentObj in m_importedObjectListR)
			{
				importedObject	= (Handler_Floor.ImportedObject) currentObj;
				if (importedObject.m_pcHorz.Section == null)
				{
					importedObject.m_pcHorz.Section = new Section();
				}
				
				importedObject.m_pcHorz.Section.SectionData.m_nAngleCount	= importedObject.importedPipeData_Horz.m_nAngleCount;
				importedObject.m_pcHorz.Section.SectionData.m_bLengthFromDrawing = importedObject.importedPipeData_Horz.m_bLengthFromDrawing;
				importedObject.m_pcHorz.Section.SectionData.m_dLength		= importedObject.importedPipeData_Horz.m_dlength;
				importedObject.m_pcHorz.Section.SetGoModifyAuto(importedObject.m_pcHorz.Section.SectionData);

				if(importedObject.m_pcVert != null)
				{
					if (importedObject.m_pcVert.Section == null)
					{
						importedObject.m_pcVert.Section = new Section();
					}
					importedObject.m_pcVert.Section.SectionData.m_nAngleCount = importedObject.importedPipeData_Vert.m_nAngleCount;
					importedObject.m_pcVert.Section.SectionData.m_bLengthFromDrawing = importedObject.importedPipeData_Vert.m_bLengthFromDrawing;
					importedObject.m_pcVert.Section.SectionData.m_dLength	  = importedObject.importedPipeData_Vert.m_dlength;
					importedObject.m_pcVert.Section.SetGoModifyAuto(importedObject.m_pcVert.Section.SectionData);
				}
			}
		}

		/// <summary>
		/// Builds a new document with an XML declaration and a flat root carrying flat_version 1
		/// and the trade name, then appends this floor as strand 0, floor 0.
		/// </summary>
		private XmlDocument XML_CreateCloneObjects()
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null );
  			xmlDoc.InsertBefore(xmlDec, xmlDoc.DocumentElement);
 			XmlElement root = xmlDoc.CreateElement("flat");
			root.SetAttribute("flat_version","1");
			root.SetAttribute("trade", m_Modul.ToString());

			xmlDoc.AppendChild(root);
			XML_AddThisFloor(ref xmlDoc, ref root, 0, 0);

			return xmlDoc;
		}

		/// <summary>
		/// First refills both imported-object lists by walking each side of the main start: as long
		/// as the next object is a knot whose output 1 holds an Object, that symbol is recorded and
		/// the walk follows output 0. The walk stops at the first non-knot or at a knot whose
		/// branch holds anything else, so user knots, angles and everything after them are not
		/// saved. Then it appends position, order and one side element per direction under
		/// rootNode.
		/// </summary>
		public void XML_AddThisFloor(ref XmlDocument xmlDoc, ref XmlElement rootNode, int nStrandIndex, int nFloorIndex)
		{
			m_importedObjectListR.Clear();
			m_importedObjectListL.Clear();

			GraphicObject_Base goBase, goBaseObj;
			GraphicObject_Object goObject;
			PipeCollection pcOrigin, pcNext;

			pcOrigin = m_Data.m_goMainStart.GetPipeCollectionOut(0);
			bool isLast;
			while (true)
			{
				goBase = pcOrigin.GraphicObjectOut;
				if (goBase.GetType() != typeof(GraphicObject_Knot))
				{
					break;
				}
				else
				{
					pcNext = goBase.GetPipeCollectionOut(1);
					goBaseObj = pcNext.GraphicObjectOut;
					if (goBaseObj.GetType() != typeof(GraphicObject_Object))
					{
						break; // es kann auch ein Empty-Object kommen ! 
					}
					else
					{
						goObject = (GraphicObject_Object) goBaseObj;
						PipeCollection pcNextNext = goBase.GetPipeCollectionOut(0);
						// A symbol is last when its knot's output 0 does not lead to another knot;
						// in K0→K1→empty, K0's object is not last and K1's is.
						if (pcNextNext.GraphicObjectOut.GetType() == typeof(GraphicObject_Knot))
						{
							isLast = false;
						}
						else
						{
							isLast = true;
						}
						// pcOrigin is the horizontal link into this knot and pcNext the branch to
						// the object.
						AddImportedObject(goObject, pcOrigin, pcNext, 'r', isLast);
						pcOrigin = pcNextNext; 
					}
				}
			}

			pcOrigin = m_Data.m_goMainStart.GetPipeCollectionOut(1);
			while (true)
			{
				goBase = pcOrigin.GraphicObjectOut;
				if (goBase.GetType() != typeof(GraphicObject_Knot)) 
				{
					break;
				}
				else
				{
					pcNext = goBase.GetPipeCollectionOut(1);
					goBaseObj = pcNext.GraphicObjectOut;
					if (goBaseObj.GetType() != typeof(GraphicObject_Object))
					{
						break; // es kann auch ein Empty-Object kommen ! 
					}
					else
					{
						goObject = (GraphicObject_Object) goBaseObj;
						PipeCollection pcNextNext = goBase.GetPipeCollectionOut(0);
						if (pcNextNext.GraphicObjectOut.GetType() == typeof(GraphicObject_Knot))
						{
							isLast = false;
						}
						else
						{
							isLast = true;
						}
						AddImportedObject(goObject, pcOrigin, pcNext, 'l', isLast);
						pcOrigin = pcNextNext; 
					}
				}
			}

			XmlElement nodeFloorPos		= xmlDoc.CreateElement("position");
			nodeFloorPos.SetAttribute("strand_index", nStrandIndex.ToString());
			nodeFloorPos.SetAttribute("floor_index", nFloorIndex.ToString());
			rootNode.AppendChild(nodeFloorPos);

			XmlElement nodeFloorOrder	= xmlDoc.CreateElement("order");
			rootNode.AppendChild(nodeFloorOrder);

			XmlElement nodeFloorRight	= xmlDoc.CreateElement("side");
			nodeFloorRight.SetAttribute("direction", "right");
			nodeFloorRight.SetAttribute("room_label", m_Data.m_strRoomTextRight);
			nodeFloorOrder.AppendChild(nodeFloorRight);

			int symbolIndex = 0;
			// Each symbol gets a 0-based nr within its side, an id made from the enum name after
			// its first underscore in upper case, a horz pipe_data and, unless it is last, a vert
			// pipe_data. Lengths use MyGlobals.g_CultureInfo and flags use bool.ToString.
			foreach(ImportedObject currentObj in m_importedObjectListR)
			{
				XmlElement nodeSymbol		= xmlDoc.CreateElement("symbol");
				String imgSubTypeString = currentObj.m_imgType.ToString();
				imgSubTypeString = imgSubTypeString.Substring(imgSubTypeString.IndexOf('_') + 1);
				imgSubTypeString = imgSubTypeString.ToUpper();
				nodeSymbol.SetAttribute("nr", symbolIndex.ToString());
				nodeSymbol.SetAttribute("id", imgSubTypeString);

				XmlElement nodePipedataHorz = xmlDoc.CreateElement("pipe_data");
				nodePipedataHorz.SetAttribute("connection_dir", "horz");
				nodePipedataHorz.SetAttribute("b_angle_from_drawing", currentObj.importedPipeData_Horz.m_bAngleFromDrawing.ToString());
				nodePipedataHorz.SetAttribute("angle_count", currentObj.importedPipeData_Horz.m_nAngleCount.ToString());
				nodePipedataHorz.SetAttribute("b_length_from_Drawing", currentObj.importedPipeData_Horz.m_bLengthFromDrawing.ToString());
				nodePipedataHorz.SetAttribute("length", currentObj.importedPipeData_Horz.m_dlength.ToString(MyGlobals.g_CultureInfo));
				nodeSymbol.AppendChild(nodePipedataHorz);
					
				if (!currentObj.b_IsLastObject)
				{ 
					XmlElement nodePipedataVert = xmlDoc.CreateElement("pipe_data");
					nodePipedataVert.SetAttribute("connection_dir", "vert");
					nodePipedataVert.SetAttribute("b_angle_from_drawing", currentObj.importedPipeData_Vert.m_bAngleFromDrawing.ToString());
					nodePipedataVert.SetAttribute("angle_count", currentObj.importedPipeData_Vert.m_nAngleCount.ToString());
					nodePipedataVert.SetAttribute("b_length_from_Drawing", currentObj.importedPipeData_Vert.m_bLengthFromDrawing.ToString());
					nodePipedataVert.SetAttribute("length", currentObj.importedPipeData_Vert.m_dlength.ToString(MyGlobals.g_CultureInfo));
					nodeSymbol.AppendChild(nodePipedataVert);
				}

				symbolIndex++;
				nodeFloorRight.AppendChild(nodeSymbol);
			}

			rootNode.AppendChild(nodeFloorOrder);
			nodeFloorRight = xmlDoc.CreateElement("side");
			nodeFloorRight.SetAttribute("direction", "left");
			nodeFloorRight.SetAttribute("room_label", m_Data.m_strRoomTextLeft);
			nodeFloorOrder.AppendChild(nodeFloorRight);

			symbolIndex = 0;
			// The left side is written the same way as the right, into its own side element under
			// the same order element.
			foreach(ImportedObject currentObj in m_importedObjectListL)
			{
				XmlElement nodeSymbol		= xmlDoc.CreateElement("symbol");
				String imgSubTypeString = currentObj.m_imgType.ToString();
				imgSubTypeString = imgSubTypeString.Substring(imgSubTypeString.IndexOf('_') + 1);
				imgSubTypeString = imgSubTypeString.ToUpper();
				nodeSymbol.SetAttribute("nr", symbolIndex.ToString());
				nodeSymbol.SetAttribute("id", imgSubTypeString);

				XmlElement nodePipedataHorz = xmlDoc.CreateElement("pipe_data");
				nodePipedataHorz.SetAttribute("connection_dir", "horz");
				nodePipedataHorz.SetAttribute("b_angle_from_drawing", currentObj.importedPipeData_Horz.m_bAngleFromDrawing.ToString());
				nodePipedataHorz.SetAttribute("angle_count", currentObj.importedPipeData_Horz.m_nAngleCount.ToString());
				nodePipedataHorz.SetAttribute("b_length_from_Drawing", currentObj.importedPipeData_Horz.m_bLengthFromDrawing.ToString());
				nodePipedataHorz.SetAttribute("length", currentObj.importedPipeData_Horz.m_dlength.ToString(MyGlobals.g_CultureInfo));
				nodeSymbol.AppendChild(nodePipedataHorz);
					
				if (!currentObj.b_IsLastObject)
				{ 
					XmlElement nodePipedataVert = xmlDoc.CreateElement("pipe_data");
					nodePipedataVert.SetAttribute("connection_dir", "vert");
					nodePipedataVert.SetAttribute("b_angle_from_drawing", currentObj.importedPipeData_Vert.m_bAngleFromDrawing.ToString());
					nodePipedataVert.SetAttribute("angle_count", currentObj.importedPipeData_Vert.m_nAngleCount.ToString());
					nodePipedataVert.SetAttribute("b_length_from_Drawing", currentObj.importedPipeData_Vert.m_bLengthFromDrawing.ToString());
					nodePipedataVert.SetAttribute("length", currentObj.importedPipeData_Vert.m_dlength.ToString(MyGlobals.g_CultureInfo));
					nodeSymbol.AppendChild(nodePipedataVert);
				}
				symbolIndex++;
				nodeFloorRight.AppendChild(nodeSymbol);
			}
		}

		/// <summary>
		/// Custom serialization wrapper: GetObjectData stores the version, the module and the
		/// handler under fixed keys, and the serialization constructor reads the same keys back, so
		/// a renamed key stops data written under the old name from loading.
		/// </summary>
		public class FloorVersionWrapper : ISerializable
		{
			public string m_strVersion;
			public Modul m_Modul;
			public Handler_Floor m_handlerFloor;
			public FloorVersionWrapper(){}
			public FloorVersionWrapper(SerializationInfo info,StreamingContext context)
			{
				m_strVersion = (string)info.GetValue("STRVERSION", typeof(string));
				m_Modul = (Modul)info.GetValue("MODUL", typeof(Modul));
				m_handlerFloor = (Handler_Floor)info.GetValue("HANDLERFLOOR", typeof(Handler_Floor));
			}
 			public void GetObjectData (SerializationInfo info,StreamingContext context) 
			{
				info.AddValue("STRVERSION", m_strVersion);
				info.AddValue("MODUL", m_Modul);
				info.AddValue("HANDLERFLOOR", m_handlerFloor);
			}
		}
		#endregion
    }
}
