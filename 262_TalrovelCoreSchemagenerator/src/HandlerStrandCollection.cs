/*
 * Builds a grid layout of strands (one per cable) and their floors, and handles the commands,
 * drops, copying and XML output for them. Init or XMLInit fills StrandData with one Handler_Strand
 * per cable. buildQuaderArray then turns those strands into a Quader_Array: a central block at the
 * bottom left, a duct-and-branch row along the bottom, and object and strand cells on each floor
 * row above. Each created cell receives the previously created cell, so every cell sits in one
 * chain in creation order. For the TW module, shared flag words (medium, hygiene, access,
 * circulation) decide how each strand row is marked.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Acts as the drop and data receiver for its own Handler_Strand children and forwards events
	/// up to the parent form and the collection data receiver.
	/// </summary>
	public class HandlerStrandCollection : IDropReceiver, IReceiver_StrandData
	{
		/// <summary>
		/// Receives Refresh and data pushes; replaced by SetNonSerialized.
		/// </summary>
		private IReceiver_StrandCollectionData m_DataReceiver;
		/// <summary>
		/// Stays Modul.NONE until Init or XMLInit sets it.
		/// </summary>
		private Modul m_Modul;
		/// <summary>
		/// Indexed by (int)Modul, so it must hold an entry for every module value passed to
		/// buildQuaderArray.
		/// </summary>
		public DlgWizard_Prop_Data_Base[] m_dataPropArray;
		private IDropReceiver m_pParentForm;
		/// <summary>
		/// Starts with an empty StrandData; strands appear only after Init or XMLInit.
		/// </summary>
		public HandlerStrandCollection(IDropReceiver pParentForm, IReceiver_StrandCollectionData DataReceiver, DlgWizard_Prop_Data_Base[] dataPropArray)
		{
			m_pParentForm = pParentForm;
			m_DataReceiver = DataReceiver;
			m_dataPropArray = dataPropArray;
			StrandData = new StrandCollectionData();
            m_Modul = Modul.NONE;

        }
        /// <summary>
        /// Reads only the first strand's floor count, so all strands are taken to have the same
        /// number of floors; e.g. 4 floors gives 3.
        /// </summary>
        public int MaxFloorIndex
        {
            get
            {
                // With no strands, or a first strand without data, the result is 0, the same value
                // as for a single floor.
                if (StrandData != null && StrandData.m_StrandList.Count > 0)
                {
                    Handler_Strand handlerStrand = (Handler_Strand)StrandData.m_StrandList[0];
                    if (handlerStrand.m_Data != null)
                        return handlerStrand.m_Data.m_FloorList.Count - 1;
                }
                return 0;
            }
        }
        /// <summary>
        /// Returns Count-1, or 0 when the list is empty, so 0 alone cannot tell one strand from
        /// none.
        /// </summary>
        public int MaxStrandIndex
        {
            get
            {
                if (StrandData != null && StrandData.m_StrandList.Count > 0)
                    return StrandData.m_StrandList.Count - 1;
                return 0;
            }

        }
    
        public StrandCollectionData StrandData { get; }
        public GridType GetHandlerGridType()
		{
			return GridType.Strand;
		}

        public Modul GetModul()
        {
            return m_Modul;
        }

        /// <summary>
        /// Only the insert-floor and delete-floor commands are forwarded, with both data values
        /// replaced by 0; any other command is ignored.
        /// </summary>
        public void OnReceiveCommand(Command cmd, int nData1, int nData2)
		{
			if (cmd == Command.cmdInsert_Floor_Strand || cmd == Command.cmdDelete_Floor_Strand) 
			{
				m_pParentForm.OnReceiveCommand(cmd, 0, 0);
			}
		}

		/// <summary>
		/// The receiver's own floor handler sees the drop first, then the parent form.
		/// </summary>
		public void OnReceiveDrop(GraphicObject_Base graphicObjectSender, GraphicObject_Base graphicObjectReceiver)
		{
			graphicObjectReceiver.m_floorHandler.OnReceiveDrop(graphicObjectSender, graphicObjectReceiver);
			m_pParentForm.OnReceiveDrop(graphicObjectSender, graphicObjectReceiver);
		}
		public void Refresh()
		{
			m_DataReceiver.Refresh();
		}
		public void OnReceiveData(StrandData data)
		{
			m_DataReceiver.OnReceiveData(StrandData, true);
		}

        /// <summary>
        /// Replaces both outer references and hands this collection and the new parent form down to
        /// every strand, so strands and collection point at the same receivers.
        /// </summary>
        public void SetNonSerialized(IReceiver_StrandCollectionData DataReceiver, IDropReceiver pParentForm)
        {
            m_DataReceiver = DataReceiver;
            m_pParentForm = pParentForm;
            foreach (Handler_Strand handlerStrand in StrandData.m_StrandList)
            {
                handlerStrand.SetNonSerialized(this,m_pParentForm);
            }
        }
        /// <summary>
        /// True only if every bit of medium is set in MediumFlag; e.g. flag 0b0110 with medium
        /// 0b0100 gives true, with 0b1000 gives false. A zero medium always gives true.
        /// </summary>
        bool hasMedium(int MediumFlag, Medium medium)
		{
			int tMedium = (int)medium;
			if ((MediumFlag & tMedium) == tMedium) return true;
			else return false;
		}

        /// <summary>
        /// Same all-bits test as hasMedium, applied to CommonFlag values.
        /// </summary>
        bool hasCommonFlag(int CommonFlag, CommonFlag SearchFlag)
        {
            int tFlag = (int)SearchFlag;
            if ((CommonFlag & tFlag) == tFlag) return true;
            else return false;
        }

        /// <summary>
        /// Appends one strand handler per cable, in cable order, without clearing the list, so a
        /// second call adds duplicates.
        /// </summary>
        public void Init(Levels objLevels, Cabels objCabels, Modul modul)
		{
			StrandData.m_objLevels = objLevels;
			StrandData.m_objCabels = objCabels;
            m_Modul = modul;

            Handler_Strand handlerStrand;
			// Each strand gets the same parent form, this collection as receiver, and the shared
			// property array.
			foreach(Cable objCable in  objCabels.m_CableList) 
			{
				handlerStrand = new Handler_Strand(m_pParentForm, this, objCable, m_dataPropArray);
				handlerStrand.Init(objLevels, m_Modul);
                StrandData.m_StrandList.Add(handlerStrand);
			}
		}
		/// <summary>
		/// Like Init, but each strand reads its state from the XML node.
		/// </summary>
		public void XMLInit(XmlDocument xmlDoc, XmlNode xmlStrandModulNode,  Levels objLevels, Cabels objCabels, Modul modul)
		{
			StrandData.m_objLevels = objLevels;
			StrandData.m_objCabels = objCabels;
            m_Modul = modul;
            Handler_Strand handlerStrand;
            // The cable's position is passed so each strand can find its own entries in the XML.
            int nIndex = 0;
			foreach(Cable objCable in  objCabels.m_CableList) 
			{
				handlerStrand = new Handler_Strand(m_pParentForm, this, objCable, m_dataPropArray);
                handlerStrand.XMLInit(xmlDoc, xmlStrandModulNode, objLevels, m_Modul, nIndex);
				StrandData.m_StrandList.Add(handlerStrand);
                nIndex++;
            }
		}
		/// <summary>
		/// Builds the full layout for one module. The order matters: the flag word is built first,
		/// then the grid and its filled cells, then empty cells and heights, widths, optional space
		/// columns, and finally assemble and closeConnections once every cell exists.
		/// </summary>
		public void buildQuaderArray(out Quader_Array qa, Modul modul)
		{
			int nCommonFlag = 0;
			// The TW entry must be a DlgWizard_PropTW_Data, or the cast below throws.
			DlgWizard_Prop_Data_Base objBase = m_dataPropArray[(int)modul];
			// Only TW sets any flags; for every other module nCommonFlag stays 0, so no hygiene,
			// circulation or access branches apply.
			if (modul == Modul.TW)
			{
				DlgWizard_PropTW_Data objTW = (DlgWizard_PropTW_Data)objBase;
				if (objTW.m_bUseCircTW) nCommonFlag |= (int)CommonFlag.USE_CRIC;
				if (objTW.m_bCircType == CircType.UseCircTWW || objTW.m_bCircType == CircType.UseCircTWW_IL) nCommonFlag |= (int)CommonFlag.USE_HYGIENE_TWW;
				if (objTW.m_bCircType == CircType.FlatConnected) nCommonFlag |= (int)CommonFlag.CIRCFLOOR_CONNECTED;
				// Any circulation type except None turns on drinking-water hygiene, including
				// FlatConnected.
				if (objTW.m_bCircType != CircType.None)
					nCommonFlag |= (int)CommonFlag.USE_HYGIENE_TW;

                // Any other access value leaves all three access bits clear, which later makes the
                // both-sides hygiene and circulation cases fall back to NONE.
                switch (objTW.m_Access)
                {
                    case Access.accessLeft:
                        nCommonFlag |= (int)CommonFlag.ACCESS_LEFT;
                        break;
                    case Access.accessMid:
                        nCommonFlag |= (int)CommonFlag.ACCESS_MID;
                        break;
                    case Access.accessRight:
                        nCommonFlag |= (int)CommonFlag.ACCESS_RIGHT;
                        break;
                }
            }

			// Creates qa itself and fills the central row and the floor rows.
			buildCentralBuilding(out qa, modul, nCommonFlag);

			Quader_Base tQuader;
            int yi, x, nMaxRastersOnFloor;
            int curIndex = 0;
			// Covers every row, including row 0 and the bottom central row, so each cell in the
			// grid gets a height and a level index.
			for(yi = 0; yi < qa.Ymax; yi++) 
			{
				// curIndex always equals yi, so row yi uses the raster count of level index yi.
				nMaxRastersOnFloor = StrandData.m_objLevels.getFloorRasterCountFromIndex(curIndex);

				for(x = 0; x < qa.Xmax; x++) 
				{
					// Cells the central builder left unset become Quader_Empty, so after this loop
					// no cell is null.
					tQuader = (Quader_Base)qa.get(x, yi);
					if (tQuader == null) 
					{
						tQuader = new Quader_Empty(modul);
						qa.set(tQuader, x, yi);
					}
					tQuader.SetQuaderHeight(nMaxRastersOnFloor);
					tQuader.m_LevelIndex = yi;
				}
				curIndex++;
			}
			// Column widths are adjusted from the module's properties after all cells exist.
			qa.adaptQuaderWidth(objBase);

			if (MyGlobals.g_transferRooms) 
			{
				int nInsertPosition;
				// Inserts empty columns one at a time until TryFindInsertSpacePosition reports no
				// position (a negative value), so the loop ends only when no further space is
				// found.
				do 
				{
					nInsertPosition = qa.TryFindInsertSpacePosition();
					if (nInsertPosition >= 0)
					{
						qa.InsertEmptyVertical(nInsertPosition, modul, StrandData);
					}
				} while (nInsertPosition >= 0);
			}
			qa.assemble();
			qa.closeConnections();
		}

		/// <summary>
		/// Shows the copy dialog; on OK, its target floor, strand and floor index go to the
		/// progress dialog together with this handler.
		/// </summary>
		public void ShowCopyDialog(Handler_Floor handlerFloorSource)
		{
			DlgCopyFloor dlg = new DlgCopyFloor(StrandData, handlerFloorSource);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Handler_Floor handlerFloorTarget = dlg.TargetFloor;
				Handler_Strand handlerStrandTarget = dlg.TargetStrand;
				int nHandlerFloorTargetIndex = dlg.TargetFloorIndex;

				DlgProcessBar prcBar = new DlgProcessBar(this, handlerFloorSource, handlerFloorTarget, nHandlerFloorTargetIndex, handlerStrandTarget);
				prcBar.ShowDialog();
			}
		}
		/// <summary>
		/// A null target floor or strand means "all" on that axis. Both set: one strand, one floor.
		/// Both null: every strand, every floor. Only the strand null: the given floor index in
		/// every strand. Only the floor null: every floor of the given strand.
		/// </summary>
		public void copyStrandAndFloor(Handler_Floor handlerFloorSource, Handler_Floor handlerFloorTarget, int nHandlerFloorTargetIndex, Handler_Strand handlerStrandTarget) 
		{
			// updateCopy is called once, on the target strand.
			if (handlerFloorTarget != null && handlerStrandTarget != null)
			{
				handlerStrandTarget.copyToOneFloor(handlerFloorSource, nHandlerFloorTargetIndex);
				handlerStrandTarget.updateCopy();
			}
			else if (handlerFloorTarget == null && handlerStrandTarget == null)
			{
				// In the all-strand cases updateCopy runs only on the last strand after all
				// copies, and not at all when the list is empty.
				Handler_Strand lastHandlerStrand = null;
				foreach (Handler_Strand handlerStrand in StrandData.m_StrandList)
				{
					handlerStrand.copyToAllFloors(handlerFloorSource);
					lastHandlerStrand = handlerStrand;
				}
				if (lastHandlerStrand != null) lastHandlerStrand.updateCopy();
			}
			else if (handlerStrandTarget == null)
			{
				Handler_Strand lastHandlerStrand = null;
				foreach (Handler_Strand handlerStrand in StrandData.m_StrandList)
				{
					handlerStrand.copyToOneFloor(handlerFloorSource, nHandlerFloorTargetIndex);
					lastHandlerStrand = handlerStrand;
				}
				if (lastHandlerStrand != null) lastHandlerStrand.updateCopy();
			}
			else 
			{
				handlerStrandTarget.copyToAllFloors(handlerFloorSource);
				handlerStrandTarget.updateCopy();
			}
		}
		/// <summary>
		/// Only upper bounds are checked, against MaxStrandIndex and MaxFloorIndex; out-of-range
		/// values above them give null, and negative values reach the ArrayList indexer.
		/// </summary>
		public Handler_Floor getHandlerFloorFromIndex(int nStrandIndex, int nFloorIndex) 
		{
			if (nStrandIndex <= MaxStrandIndex)
			{
				if (nFloorIndex <= MaxFloorIndex)
					return (Handler_Floor)((Handler_Strand)StrandData.m_StrandList[nStrandIndex]).m_Data.m_FloorList[nFloorIndex];
			}
			return null;
		}

		/// <summary>
		/// Calls TransferSymbolData on every graphic object in both customer object lists (index 0
		/// and 1) of every floor.
		/// </summary>
		public void transferAllObjectGos(bool bUnTransfer)
		{
			for (int nStrandIndex = 0; nStrandIndex < StrandData.m_StrandList.Count; nStrandIndex++) 
			{
				// The floor bound comes from MaxFloorIndex, that is from the first strand, and is
				// used for each strand.
				for (int nFloorIndex = 0; nFloorIndex <= MaxFloorIndex; nFloorIndex++) 
				{
					Handler_Floor handlerFloor = getHandlerFloorFromIndex(nStrandIndex, nFloorIndex);
					foreach (GraphicObject_Base graphicObject in handlerFloor.FloorData.m_nCustomerObjectList[0]) 
					{
						graphicObject.TransferSymbolData(bUnTransfer);
					}
					foreach (GraphicObject_Base graphicObject in handlerFloor.FloorData.m_nCustomerObjectList[1]) 
					{
						graphicObject.TransferSymbolData(bUnTransfer);
					}
				}
			}
		}
		/// <summary>
		/// Writes floors in strand-major order: each floor gets a new "flat" element under
		/// floorModulNode and is told its strand and floor index, e.g. the second floor of the
		/// first strand gets (0, 1).
		/// </summary>
		public void XML_AddAllFloors(ref XmlDocument xmlDoc, ref XmlElement floorModulNode)
		{
			int strandIndex = 0;
            foreach (Handler_Strand handlerStrand in StrandData.m_StrandList)
            {
                int floorIndex = 0;
                foreach (Handler_Floor handlerFloor in handlerStrand.m_Data.m_FloorList)
                {
                    XmlElement flatNode = xmlDoc.CreateElement("flat");
                    floorModulNode.AppendChild(flatNode);

                    handlerFloor.XML_AddThisFloor(ref xmlDoc, ref flatNode, strandIndex, floorIndex);
                    floorIndex++;
                }
                strandIndex++;
            }
        }


		/// <summary>
		/// Sizes and creates the grid, then fills it through the bottom layout.
		/// </summary>
		private void buildCentralBuilding(out Quader_Array qa, Modul modul, int nCommonFlag)
		{
			int nMaxOutHangingStrandNumber , ny;
			Handler_Strand objLastValidHandlerStrand;
			CentralType centType;

			objLastValidHandlerStrand = null;

			// Scans from the end, so trailing empty strands are skipped and the last non-empty one
			// is kept. If every strand is empty the variable ends as strand 0; with no strands it
			// stays null.
			for(int i=this.StrandData.m_StrandList.Count-1;i>=0; i--)
			{
				objLastValidHandlerStrand = (Handler_Strand)this.StrandData.m_StrandList[i];
				if(!objLastValidHandlerStrand.isEmpty())	// Ignoriert alle leeren Strnge am des Zentralgebudes 
					break;
			}
			
			// Ausluferung des Kernes
            nMaxOutHangingStrandNumber = 1; // der erste Strang links
            // Each non-empty strand adds m_nMaxCol[0] + m_nMaxCol[1] - 1 columns; e.g. 3 and 2 add
            // 4, and with one such strand the grid is 1 + 4 = 5 wide, column 0 being the central
            // cell.
            foreach (Handler_Strand objHandlerStrand in StrandData.m_StrandList)
            {             
                if (!objHandlerStrand.isEmpty())
                    nMaxOutHangingStrandNumber += objHandlerStrand.m_Data.m_nMaxCol[0] + objHandlerStrand.m_Data.m_nMaxCol[1]-1;
            }

            // Two rows beyond the levels: row 0 is reserved above the first floor, and the last
            // row (ny-1) holds the central, duct and branch cells.
            ny = this.StrandData.m_objLevels.m_LevelList.Count+2;

			qa = new Quader_Array(nMaxOutHangingStrandNumber,ny);

			// The type is set right before the switch, so the bottom layout is the one that runs.
			centType = CentralType.centBottom;
			switch(centType)
			{
				case CentralType.centBottom:
					buildBottomCentralBuilding( ref qa, modul, ny-1, objLastValidHandlerStrand, nCommonFlag);
					break;
				case CentralType.centTop:
					buildTopCentralBuilding( ref qa, modul, ny-1, objLastValidHandlerStrand,nCommonFlag);
					break;
			}
		}

		/// <summary>
		/// Lays out strands left to right. For each strand: left ducts on the bottom row, then its
		/// branch, then each floor's objects and strand cell on rows from 1 downward, then right
		/// ducts. xStrand advances by the strand's width.
		/// </summary>
		private void buildBottomCentralBuilding(ref Quader_Array qa, Modul modul, int YMaxIndex, Handler_Strand lastValidStrand, int nCommonFlag)
		{
			// The central cell starts the chain of created cells and sits at column 0 of the
			// bottom row.
			Quader_Central quaderCentral = this.Create_Quader_Central(modul, null, false);	// left most quader
			Quader_Base tQuader = quaderCentral;
			Quader_Base tQuaderCenter = null;

			qa.set(tQuader, 0, YMaxIndex);

			// Column where the next strand's layout begins; column 0 is taken by the central cell.
			int xStrand = 1;					// current strand index
			int yLevel, xHangLeft, xHangRight;	// current level, left strand index, right strand index
			bool bFirstRoof;					// first roof quader
			int counter;						// Zhler
			GraphicObject_Object pObj;			// Objekt GO
			GraphicObject_Base pObjBase, pObjLine;	// Objekt GO, linie GO
            int MediumConfiguration = 0;
            int strandindex = 0;                // Strang index

            // strandindex counts every strand in the list, including skipped ones, so
            // m_StrandIndex matches the list position.
            foreach (Handler_Strand objHandlerStrand in StrandData.m_StrandList) 
			{
				// Dachauswertungen :
				yLevel = 1;

				// Column counts minus one give how many cells sit on each side of the branch
				// column; e.g. m_nMaxCol[1] = 2 and m_nMaxCol[0] = 3 give 1 left and 2 right, so
				// the strand uses 1 + 1 + 2 = 4 columns, matching the width counted in
				// buildCentralBuilding.
				xHangLeft = objHandlerStrand.m_Data.m_nMaxCol[1]-1;		//  links vom Gang
				xHangRight = objHandlerStrand.m_Data.m_nMaxCol[0]-1;	// rechts vom Gang (Strang selbst)

				ArrayList subQuaderCenterList = new ArrayList();
				// A strand with both counts equal to 1 gets no cells and does not advance xStrand.
				if (xHangLeft + xHangRight > 0)
				{
					// Medien-Info darber hinaus
					int leftMediumOnRowFlag = 0;
					int rightMediumOnRowFlag = 0;

					// xHang Stcke ohne Medien-Info (links vom Gang):
					for (counter = 0; counter < xHangLeft; counter++) 
					{
						// Left ducts take columns xStrand to xStrand+xHangLeft-1 of the bottom
						// row.
						tQuader = Create_Quader_Duct(modul, tQuader, false, strandindex);
						qa.set(tQuader, xStrand+counter, YMaxIndex);
					}

					xStrand = xStrand + xHangLeft;

					// den Gang selbst zeichnen:
					tQuader = Create_Quader_Branch(modul, tQuader, false, strandindex);
					// The branch is kept so it later receives the strand's combined medium flag.
					subQuaderCenterList.Add(tQuader);
					tQuaderCenter = tQuader;
					qa.set(tQuader, xStrand, YMaxIndex);

					// Ausluferung der Decke links und rechts neben dem Gang generieren:
					bFirstRoof = true;

					// Stays true once the strand label has been placed, so only one cell per
					// strand carries it.
					bool bFoundMedium = false;
					bool bFoundMedium1;
					bool bFoundMedium2;
					bool bFoundMedium3;

					// additional information for quader_objects
					ArrayList leftSideObject = new ArrayList();		// left side objects for medium connection
					ArrayList rightSideObject = new ArrayList();	// right side objects for medium connection
					ArrayList quaderStrand = new ArrayList();		// all quader strands in this list

					// yLevel rises by one for each floor, processed or not, so floor k always sits
					// on row k+1.
					foreach (Handler_Floor objHandlerFloor in objHandlerStrand.m_Data.m_FloorList)
					{
						bFoundMedium1 = false;
						bFoundMedium2 = false;
						bFoundMedium3 = false;

						// Leading empty floors are skipped while bFirstRoof is still true; after
						// the first non-empty floor, every later floor is laid out, even an empty
						// one.
						if ((!objHandlerFloor.FloorData.isEmpty()) || (!bFirstRoof))
						{
							// Objects from list 0 are placed to the right of the strand column,
							// the last list entry nearest at xStrand+1.
							counter = xStrand;
							rightSideObject.Clear();
							// Non-object entries are skipped and take no column.
							for (int i = objHandlerFloor.FloorData.m_nCustomerObjectList[0].Count-1; i > 0 ; i--) 
							{
								pObjBase = (GraphicObject_Base)objHandlerFloor.FloorData.m_nCustomerObjectList[0][i];
								if (pObjBase.m_classType == ClassType.Object) 
								{
									pObj = (GraphicObject_Object)pObjBase;
									leftMediumOnRowFlag |= pObj.MediumFlag;
									counter = counter + 1;
									// The entry at index 1 is created with the last flag set.
									if (i == 1 )
									{
										tQuader = Create_Quader_Object(modul, tQuader, true, pObj, ObjectLocation.Right, pObj.MediumFlag, strandindex);
									} else
									{
										tQuader = Create_Quader_Object(modul, tQuader, false, pObj, ObjectLocation.Right, pObj.MediumFlag, strandindex);
									}
									// The entry nearest the strand carries the floor's right room
									// text when it differs from the resource default.
									if (i == objHandlerFloor.FloorData.m_nCustomerObjectList[0].Count-1 && ResString.strRoomTextRight != objHandlerFloor.FloorData.m_strRoomTextRight) 
									{
										tQuader.m_strDecText = objHandlerFloor.FloorData.m_strRoomTextRight;
									}
									qa.set(tQuader, counter, yLevel);
									rightSideObject.Add(tQuader);
								}
							}
							// add informations to the quaders
							rightSideObject.Reverse();
							// After the reverse the farthest object comes first. Each object keeps
							// in LastMediumFlag only the bits not yet seen farther out, and only
							// if its value is numerically larger than the running total. E.g. with
							// a running total of 0b01, 0b11 becomes 0b10 and the total 0b11; a
							// later 0b01 is not larger and becomes 0.
							int MediumOnQuaderRightFlag = 0;
							foreach(Quader_Object quaderObject in rightSideObject)
							{
								quaderObject.MediumFlag = quaderObject.LastMediumFlag;

								if (quaderObject.LastMediumFlag > MediumOnQuaderRightFlag)
								{
									quaderObject.LastMediumFlag ^= MediumOnQuaderRightFlag;
									MediumOnQuaderRightFlag = quaderObject.LastMediumFlag | MediumOnQuaderRightFlag;
								} 
								else
								{
									quaderObject.LastMediumFlag = 0;
								}
								// A flush-unit or flush-valve icon on the right sets bFoundMedium1
								// and bFoundMedium2, which the TW hygiene choice below uses.
								if (quaderObject.IconType == ImageType.TW45_SpuelEinheit || quaderObject.IconType == ImageType.TW44_SpuelVentilmitBegr)
								{
									bFoundMedium1 = true;
									bFoundMedium2 = true;
								}
							}

							// List 1 is mirrored: objects go leftward from xStrand-1, and flush
							// icons here set bFoundMedium1 and bFoundMedium3.
							counter = xStrand;
							leftSideObject.Clear();
							for (int i = objHandlerFloor.FloorData.m_nCustomerObjectList[1].Count-1; i >= 0 ; i--) 
							{
								pObjLine = (GraphicObject_Base)objHandlerFloor.FloorData.m_nCustomerObjectList[1][i];
								if (pObjLine.m_classType == ClassType.Object) 
								{
									pObj = (GraphicObject_Object)pObjLine;
									rightMediumOnRowFlag |= pObj.MediumFlag;
									counter = counter - 1;

									if (i == 1)
									{
										tQuader = Create_Quader_Object(modul, tQuader, true, pObj, ObjectLocation.Left, pObj.MediumFlag, strandindex);
									} else
									{
										tQuader = Create_Quader_Object(modul, tQuader, false, pObj, ObjectLocation.Left, pObj.MediumFlag, strandindex);
									}
									if (i == objHandlerFloor.FloorData.m_nCustomerObjectList[1].Count-1 && ResString.strRoomTextLeft != objHandlerFloor.FloorData.m_strRoomTextLeft) 
									{
										tQuader.m_strDecText = objHandlerFloor.FloorData.m_strRoomTextLeft;
									}
									qa.set(tQuader, counter, yLevel);
									leftSideObject.Add(tQuader);
								}
							}
							// add informations to the quaders
							leftSideObject.Reverse();
							int MediumOnQuaderLeftFlag = 0;
							foreach(Quader_Object quaderObject in leftSideObject)
							{
								quaderObject.MediumFlag = quaderObject.LastMediumFlag;

								if (quaderObject.LastMediumFlag > MediumOnQuaderLeftFlag)
								{
									quaderObject.LastMediumFlag ^= MediumOnQuaderLeftFlag;
									MediumOnQuaderLeftFlag = quaderObject.LastMediumFlag | MediumOnQuaderLeftFlag;
								} 
								else
								{
									quaderObject.LastMediumFlag = 0;
								}
								if (quaderObject.IconType == ImageType.TW45_SpuelEinheit || quaderObject.IconType == ImageType.TW44_SpuelVentilmitBegr)
								{
									bFoundMedium1 = true;
									bFoundMedium3 = true;
								}
							}


							// strand flag
							int leftMediumOnStrandFlag = rightMediumOnRowFlag | leftMediumOnRowFlag;

							// For AW only, the strand label goes on an extra roof strand cell
							// placed one row above the first processed floor (row 0 for the top
							// floor).
							if (!bFoundMedium && modul == Modul.AW)
							{
								tQuader = Create_Quader_Strand(modul, tQuader, bFirstRoof, true, leftMediumOnStrandFlag, 0, 0, rightMediumOnRowFlag, leftMediumOnRowFlag, 0, strandindex);
								tQuader.m_strDecText = objHandlerStrand.m_objCable.m_objCableData.m_strCableLabel;
								qa.set(tQuader, xStrand, yLevel - 1);
								bFoundMedium = true;
								quaderStrand.Add(tQuader);
							}

							// The two row flags are declared per strand, not per floor, so each
							// floor's strand cell gets the OR of all object media on this and the
							// earlier processed floors of the strand.
							tQuader = Create_Quader_Strand(modul, tQuader, bFirstRoof, false, leftMediumOnStrandFlag, objHandlerFloor.FloorData.m_nCustomerObjectList[1].Count, objHandlerFloor.FloorData.m_nCustomerObjectList[0].Count, rightMediumOnRowFlag, leftMediumOnRowFlag, 0, strandindex);

							// For modules other than AW, the first processed floor's strand cell
							// carries the cable label.
							if (!bFoundMedium)
							{
								tQuader.m_strDecText = objHandlerStrand.m_objCable.m_objCableData.m_strCableLabel;
								bFoundMedium = true;
							}

							qa.set(tQuader, xStrand, yLevel);
							quaderStrand.Add(tQuader);

							// TW marks which sides carry cold (TWK) or hot (TWW) water, using the
							// per-floor side totals computed above.
							if (modul == Modul.TW)
							{
								if (hasMedium(MediumOnQuaderLeftFlag, Medium.TWK)) tQuader.m_bTWKLeft = true;
								if (hasMedium(MediumOnQuaderRightFlag, Medium.TWK)) tQuader.m_bTWKRight = true;
								if (hasMedium(MediumOnQuaderLeftFlag, Medium.TWW)) tQuader.m_bTWWLeft = true;
								if (hasMedium(MediumOnQuaderRightFlag, Medium.TWW)) tQuader.m_bTWWRight = true;

								Hyg nHygFlagTW;
                                // One side with TWK gives L or R. Both sides choose by access
                                // side; the _S variants apply when a flush icon was found. With
                                // left access and both sides flushed, the flush side decides: a
                                // right-side flush gives LRL_S, a left-only flush gives LRR_S;
                                // right access mirrors this.
                                if (hasCommonFlag(nCommonFlag, CommonFlag.USE_HYGIENE_TW))
                                {
                                    if (!hasMedium(MediumOnQuaderLeftFlag, Medium.TWK) && !hasMedium(MediumOnQuaderRightFlag, Medium.TWK)) nHygFlagTW = Hyg.NONE;
                                    else if (hasMedium(MediumOnQuaderLeftFlag, Medium.TWK) && !hasMedium(MediumOnQuaderRightFlag, Medium.TWK)) 
                                    {
                                        if (!bFoundMedium1) nHygFlagTW = Hyg.L; else nHygFlagTW = Hyg.L_S;
                                    }
                                    else if (!hasMedium(MediumOnQuaderLeftFlag, Medium.TWK) && hasMedium(MediumOnQuaderRightFlag, Medium.TWK)) 
                                    {
                                        if (!bFoundMedium1) nHygFlagTW = Hyg.R;  else nHygFlagTW = Hyg.R_S;
                                    }
                                    else if (hasCommonFlag(nCommonFlag,CommonFlag.ACCESS_LEFT))
                                    {
                                        if (!bFoundMedium1) nHygFlagTW = Hyg.LRL; else if (bFoundMedium2) nHygFlagTW = Hyg.LRL_S; else nHygFlagTW = Hyg.LRR_S;
                                    }
                                    else if (hasCommonFlag(nCommonFlag, CommonFlag.ACCESS_MID))
                                    {
                                        if (!bFoundMedium1) nHygFlagTW = Hyg.LRM;  else nHygFlagTW = Hyg.LRM_S;
                                    }
                                    else if (hasCommonFlag(nCommonFlag, CommonFlag.ACCESS_RIGHT))
                                    {
                                        if (!bFoundMedium1) nHygFlagTW = Hyg.LRR; else if (bFoundMedium3) nHygFlagTW = Hyg.LRR_S; else nHygFlagTW = Hyg.LRL_S;
                                    }
                                    else nHygFlagTW = Hyg.NONE;
                                } else nHygFlagTW = Hyg.NONE;

								Hyg nHygFlagTWW;
                                // Hot water uses the same side and access choice but has no flush
                                // variants.
                                if (hasCommonFlag(nCommonFlag, CommonFlag.USE_HYGIENE_TWW))
                                {
                                    if (!hasMedium(MediumOnQuaderLeftFlag, Medium.TWW) && !hasMedium(MediumOnQuaderRightFlag, Medium.TWW)) nHygFlagTWW = Hyg.NONE;
                                    else if (hasMedium(MediumOnQuaderLeftFlag, Medium.TWW) && !hasMedium(MediumOnQuaderRightFlag, Medium.TWW)) nHygFlagTWW = Hyg.L;
                                    else if (!hasMedium(MediumOnQuaderLeftFlag, Medium.TWW) && hasMedium(MediumOnQuaderRightFlag, Medium.TWW)) nHygFlagTWW = Hyg.R;
                                    else if (hasCommonFlag(nCommonFlag, CommonFlag.ACCESS_LEFT)) nHygFlagTWW = Hyg.LRL;
                                    else if (hasCommonFlag(nCommonFlag, CommonFlag.ACCESS_MID)) nHygFlagTWW = Hyg.LRM;
                                    else if (hasCommonFlag(nCommonFlag, CommonFlag.ACCESS_RIGHT)) nHygFlagTWW = Hyg.LRR;
                                    else nHygFlagTWW = Hyg.NONE;
                                } else nHygFlagTWW = Hyg.NONE;

                                // The strand cell and every object on both sides share the same
                                // hygiene values.
                                tQuader.HygFlagTW = nHygFlagTW;
								tQuader.HygFlagTWW = nHygFlagTWW;

								bool bFoundPWHLinks = false;
								bool bFoundPWHRechts = false;

								// quaderObjectsRight is built by inserting at the front, so it
								// runs nearest-first, while rightSideObject runs farthest-first;
								// the first TWW object in the farthest-first order is marked
								// IsLastPwh.
								List<Quader_Object> quaderObjectsRight = new List<Quader_Object>();
								foreach(Quader_Object quaderObject in rightSideObject)
								{
									quaderObject.IsRightSide = true;
									quaderObject.HygFlagTW = nHygFlagTW;
									quaderObject.HygFlagTWW = nHygFlagTWW;
									quaderObjectsRight.Insert(0, quaderObject);
									if (!bFoundPWHRechts && hasMedium(quaderObject.MediumFlag, Medium.TWW))
									{
										quaderObject.IsLastPwh = true;
										bFoundPWHRechts = true;
									}
								}

								List<Quader_Object> quaderObjectsLeft = new List<Quader_Object>();
								foreach(Quader_Object quaderObject in leftSideObject)
								{
									quaderObject.IsLeftSide = true;
									quaderObject.HygFlagTW = nHygFlagTW;
									quaderObject.HygFlagTWW = nHygFlagTWW;
									quaderObjectsLeft.Insert(0, quaderObject);

									if (!bFoundPWHLinks && hasMedium(quaderObject.MediumFlag, Medium.TWW))
									{
										quaderObject.IsLastPwh = true;
										bFoundPWHLinks = true;
									}
								}
								// In nearest-first order, the first TWW object is IsFirstPwh and
								// the objects nearer than it are IsBeforeFirstPwh; without any TWW
								// object nothing is marked.
								foreach(Quader_Object quaderObject in quaderObjectsRight)
								{
									if (hasMedium(quaderObject.MediumFlag, Medium.TWW))
									{
										quaderObject.IsFirstPwh = true;
										break;
									}
									if (bFoundPWHRechts) quaderObject.IsBeforeFirstPwh = true;
								}
								foreach(Quader_Object quaderObject in quaderObjectsLeft)
								{
									if (hasMedium(quaderObject.MediumFlag, Medium.TWW))
									{
										quaderObject.IsFirstPwh = true;
										break;
									}
									if (bFoundPWHLinks) quaderObject.IsBeforeFirstPwh = true;
								}

								// One location value, from which sides have any TWW object, is
								// written to every object on both sides.
								PwhLocation pwhLocation;
								if (bFoundPWHLinks && bFoundPWHRechts) pwhLocation = PwhLocation.Both;
								else if (bFoundPWHLinks && !bFoundPWHRechts) pwhLocation = PwhLocation.Left;
								else if (bFoundPWHRechts && !bFoundPWHLinks) pwhLocation = PwhLocation.Right;
								else pwhLocation = PwhLocation.None;

								foreach(Quader_Object quaderObject in quaderObjectsRight)
								{
									quaderObject.PwhLocation = pwhLocation;
								}
								foreach(Quader_Object quaderObject in quaderObjectsLeft)
								{
									quaderObject.PwhLocation = pwhLocation;
								}


							}
							bool bCircLUsed = false;
							bool bCircLLoop = false;
							bool bCircMUsed = false;
							bool bCircRLoop = false;
							// Circulation marks apply only when both USE_CRIC and
							// CIRCFLOOR_CONNECTED are set and at least one side carries TWW.
							if (modul == Modul.TW)
							{
								Circ nCircFlag;
								// E.g. TWW on the right only gives Circ.R and sets bCircLUsed, so
								// the right objects below get NORMAL connections while the left
								// objects keep their connection unchanged.
								if (!hasCommonFlag(nCommonFlag, CommonFlag.USE_CRIC) || !hasCommonFlag(nCommonFlag, CommonFlag.CIRCFLOOR_CONNECTED)) nCircFlag = Circ.NONE;
								else if (!hasMedium(MediumOnQuaderLeftFlag, Medium.TWW) && !hasMedium(MediumOnQuaderRightFlag, Medium.TWW)) nCircFlag = Circ.NONE;
								else if (hasMedium(MediumOnQuaderLeftFlag, Medium.TWW) && !hasMedium(MediumOnQuaderRightFlag, Medium.TWW)) {nCircFlag = Circ.L; bCircMUsed = true;}
								else if (!hasMedium(MediumOnQuaderLeftFlag, Medium.TWW) && hasMedium(MediumOnQuaderRightFlag, Medium.TWW)) {nCircFlag = Circ.R; bCircLUsed = true;}
								else if (hasCommonFlag(nCommonFlag,CommonFlag.ACCESS_LEFT)) {nCircFlag = Circ.LRL; bCircLUsed = true; bCircLLoop = true;}
								else if (hasCommonFlag(nCommonFlag,CommonFlag.ACCESS_MID)) {nCircFlag = Circ.M; bCircLUsed = true; bCircMUsed = true;}
								else if (hasCommonFlag(nCommonFlag,CommonFlag.ACCESS_RIGHT)) {nCircFlag = Circ.LRR; bCircMUsed = true; bCircRLoop = true;}
								else nCircFlag = Circ.NONE;

								tQuader.CircFlag = nCircFlag;

								// Right objects get NORMAL when bCircLUsed is set, else LOOP when
								// bCircRLoop is set; left objects use bCircMUsed and bCircLLoop
								// the same way.
								foreach(Quader_Object quaderObject in rightSideObject)
								{
									quaderObject.CircFlag = nCircFlag;
									if (bCircLUsed)
									{
										quaderObject.CircObjectConnection = CircObjectConnection.NORMAL;
									} 
									else if (bCircRLoop)
									{
										quaderObject.CircObjectConnection = CircObjectConnection.LOOP;
									}
								}

								foreach(Quader_Object quaderObject in leftSideObject)
								{
									quaderObject.CircFlag = nCircFlag;
									if (bCircMUsed)
									{
										quaderObject.CircObjectConnection = CircObjectConnection.NORMAL;
									} 
									else if (bCircLLoop)
									{
										quaderObject.CircObjectConnection = CircObjectConnection.LOOP;
									}
								}
							}
							// From here on, empty floors are laid out too, and later strand cells
							// get false for this argument.
							bFirstRoof = false;
						}
						yLevel = yLevel + 1;
					}

					// Strand cells run top floor first and use the same numeric-greater dedupe as
					// the objects; the final total is the OR of every strand cell's
					// LastMediumFlag.
					int objStrandMediumFlag = 0;
					foreach(Quader_Strand quaderStrandObject in quaderStrand)
					{
						if (quaderStrandObject.LastMediumFlag > objStrandMediumFlag)
						{
							quaderStrandObject.LastMediumFlag ^= objStrandMediumFlag;
							objStrandMediumFlag = quaderStrandObject.LastMediumFlag | objStrandMediumFlag;
						}
						else
						{
							quaderStrandObject.LastMediumFlag = 0;
						}
					}
					// The strand's branch gets the full medium total, so the bottom row knows
					// every medium in the strand.
					foreach(Quader_Branch quaderStrandObject in subQuaderCenterList)
					{
						quaderStrandObject.LastMediumFlag = objStrandMediumFlag;
					}

					// Collects every laid-out strand's media for the central cell.
					MediumConfiguration |= objStrandMediumFlag;


					// Stops before right ducts, so nothing is drawn right of the last non-empty
					// strand and trailing strands are ignored.
					if (objHandlerStrand == lastValidStrand)
					{
						break; // no further strands after the last valid one
					}
					// Right ducts take columns xStrand+1 to xStrand+xHangRight.
					for(counter = 1 ; counter <= xHangRight ;counter++)
					{
						tQuader = Create_Quader_Duct(modul, tQuader, false, strandindex);
						qa.set(tQuader, xStrand+counter, YMaxIndex);
					}

					// The extra 1 steps past the branch column; e.g. xStrand 2 with xHangRight 2
					// moves to 5.
					xStrand = xStrand + xHangRight +1;
				}
                strandindex++;
            }

			// The central cell gets the OR of all strand media.
			quaderCentral.LastMediumFlag = MediumConfiguration;

			// Only the last placed branch is marked last; with no branch placed, nothing is
			// marked.
			if (tQuaderCenter != null)
			{
				tQuaderCenter.setLast(true);
			}
		}

		private void buildTopCentralBuilding(ref Quader_Array qa, Modul modul, int YMaxIndex, Handler_Strand lastValidStrand, int nCommonFlag)
		{
			return;
		}
		/// <summary>
		/// Picks the module's branch type; NG is built without a strand index and any other module
		/// gives null.
		/// </summary>
		private Quader_Branch Create_Quader_Branch(Modul modul, Quader_Base prevQuader, bool bLast, int strandIndex)
		{
			switch (modul)
			{
				case Modul.TW:
					return new Quader_Branch_TW(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.AW:
					return new Quader_Branch_AW(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.HZ:
					return new Quader_Branch_HZ(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.NG:
					return new Quader_Branch_NG(prevQuader, bLast);
				default:
					return null;
			}
		}
		/// <summary>
		/// strandIndex defaults to -1 for the central cell; NG again skips it.
		/// </summary>
		private Quader_Central Create_Quader_Central(Modul modul, Quader_Base prevQuader, bool bLast, int strandIndex =-1)
		{
			switch (modul)
			{
				case Modul.TW:
					return new Quader_Central_TW(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.AW:
					return new Quader_Central_AW(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.HZ:
					return new Quader_Central_HZ(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.NG:
					return new Quader_Central_NG(prevQuader, bLast);
				default:
					return null;
			}
		}
		/// <summary>
		/// Unlike branch and central, NG ducts also receive the strand index.
		/// </summary>
		private Quader_Duct Create_Quader_Duct(Modul modul, Quader_Base prevQuader, bool bLast, int strandIndex)
		{
			switch (modul)
			{
				case Modul.TW:
					return new Quader_Duct_TW(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.AW:
					return new Quader_Duct_AW(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.HZ:
					return new Quader_Duct_HZ(prevQuader, bLast) { m_StrandIndex = strandIndex };
				case Modul.NG:
					return new Quader_Duct_NG(prevQuader, bLast) { m_StrandIndex = strandIndex };
				default:
					return null;
			}
		}
		/// <summary>
		/// Picks the module's object cell and attaches up to two section data sets from the pipes
		/// feeding the graphic object.
		/// </summary>
		private Quader_Object Create_Quader_Object(Modul modul, Quader_Base prevQuader, bool bLast, GraphicObject_Object go, ObjectLocation location, int nMediumFlag, int strandIndex)
		{
			Quader_Object quader = null;
			ImageType subtype = go.SubType;
			PipeCollection pDataIn = go.GetPipeCollectionIn();
			Section pSection1;
			Section pSection2;
			// Section 1 comes from the object's input pipes and is kept only if its data has
			// changed.
			if (pDataIn != null) 
			{
				pSection1 = pDataIn.Section;
				if (pSection1 != null && !pSection1.SectionData.Changed())
					pSection1 = null;
				// When the input is a knot, section 2 comes from the knot's own input and is
				// dropped when it is a last-knot section or unchanged.
				if (pDataIn.GraphicObjectIn.m_classType == ClassType.Knot)
				{
					PipeCollection pDataIn2 = ((GraphicObject_Base)pDataIn.GraphicObjectIn).GetPipeCollectionIn();
					if (pDataIn2 != null) 
					{
						pSection2 = pDataIn2.Section;
						if (pSection2 != null && (pSection2.SectionType == SectionType.SC_LASTKNOT || !pSection2.SectionData.Changed()))
							pSection2 = null;
					}
					else
					{
						pSection2 = null;
					}
				}
				else
				{
					pSection2 = null;
				}
			}
			else 
			{
				// pDataIn not available
				pSection1 = null;
				pSection2 = null;
			}

			// An unknown module returns null before the strand index line below, so that line
			// never runs on null.
			switch(modul)
			{
				case Modul.TW:
					quader = new Talrovel.Core.Schemagenerator.QuaderObjectTW.Quader_Object_TW_Ex(prevQuader, bLast, subtype, location , nMediumFlag);
					if (pSection1 != null) quader.SectionData1 = pSection1.SectionData;
					if (pSection2 != null) quader.SectionData2 = pSection2.SectionData;
					break;
				case Modul.AW:
					quader = new Quader_Object_AW(prevQuader, bLast, subtype, location , nMediumFlag);
					if (pSection1 != null) quader.SectionData1 = pSection1.SectionData;
					if (pSection2 != null) quader.SectionData2 = pSection2.SectionData;
					break;
				case Modul.HZ:
					quader = new Quader_Object_HZ(prevQuader, bLast, subtype, location , nMediumFlag);
					if (pSection1 != null) quader.SectionData1 = pSection1.SectionData;
					if (pSection2 != null) quader.SectionData2 = pSection2.SectionData;
					break;
				case Modul.NG:
					quader = new Quader_Object_NG(prevQuader, bLast, subtype, location , nMediumFlag);
					if (pSection1 != null) quader.SectionData1 = pSection1.SectionData;
					if (pSection2 != null) quader.SectionData2 = pSection2.SectionData;
					break;
				default:
					return null;
			}
			quader.m_StrandIndex = strandIndex;
			return quader;
		}
		/// <summary>
		/// Passes all counts and flags straight to the module's strand cell type and sets its
		/// strand index; any other module gives null.
		/// </summary>
		private Quader_Strand Create_Quader_Strand(Modul modul, Quader_Base prevQuader, bool bLast, bool bRoof, int nMediumFlag, int nMaxObjectsLeft, int nMaxObjectsRight, int nObjectMediumFlagLeft, int nObjectMediumFlagRight, int nCommonFlag, int srandindex)
		{
			switch(modul)
			{
				case Modul.TW:
					return new Talrovel.Core.Schemagenerator.QuaderStrandTW.Quader_Strand_TW_Ex(prevQuader, bLast, bRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nObjectMediumFlagLeft, nObjectMediumFlagRight, nCommonFlag) { m_StrandIndex = srandindex };
				case Modul.AW:
					return new Quader_Strand_AW(prevQuader, bLast, bRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nObjectMediumFlagLeft, nObjectMediumFlagRight, nCommonFlag) { m_StrandIndex = srandindex };
				case Modul.HZ:
					return new Quader_Strand_HZ(prevQuader, bLast, bRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nObjectMediumFlagLeft, nObjectMediumFlagRight, nCommonFlag) { m_StrandIndex = srandindex };
				case Modul.NG:
					return new Quader_Strand_NG(prevQuader, bLast, bRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nObjectMediumFlagLeft, nObjectMediumFlagRight, nCommonFlag) { m_StrandIndex = srandindex };
				default:
					return null;
			}
		}
	}
}
