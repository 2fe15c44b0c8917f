/*
 * Models one cell of a piping schema raster and the links between neighbouring cells, and turns
 * each cell into an export text line. Each object stores its raster and expanded-grid positions,
 * its angle, medium and section data, and two lists of neighbours, one horizontal and one
 * vertical, each neighbour tagged with an In or Out connection type. Flow order comes from the
 * Prev link together with the Out-tagged neighbour, which is how Next is found. Grid positions
 * must be set before the left/right and top/bottom queries are used, because those queries compare
 * expanded coordinates. Subclasses override the preview, symbol-name and export methods and the
 * kind flags, and they use the protected medium-to-subtype mappings to reshape crossings.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Pairs a neighbour with the connection type recorded for it. The pair can be changed in
	/// place, so exchangeConnectedRo can swap the neighbour and keep the same type.
	/// </summary>
	internal class RoAndDir
	{
		public ConType m_conType;
		public Q_RasterObj_Base m_ro;

		public RoAndDir(Q_RasterObj_Base ro, ConType conType)
		{
			m_ro=ro;
			m_conType=conType;
		}
	}

	/// <summary>
	/// all info and methods to export a rasterobject
	/// </summary>
	public class Q_RasterObj_Base
	{
		/// <summary>
		/// Raster and expanded positions stay at -1 until setRasterPosition and
		/// setExpandedQuaderArrayPosition are called. The left/right and top/bottom neighbour
		/// queries compare expanded positions, so they need real values first.
		/// </summary>
		protected int m_rasterX=-1;
		protected int m_rasterY=-1;
		protected int m_rasterExpandedX=-1;
		protected int m_rasterExpandedY=-1;

		public int ExpandedX{get{return m_rasterExpandedX;}}
		public int ExpandedY{get{return m_rasterExpandedY;}}

		protected Angle m_angle=new Angle();
		public Angle Angle{get{return m_angle;}set{m_angle=value;}}
        
        public string DynInfo { get; set; }

		/// <summary>
		/// The predecessor in flow order. A null value marks the first object, and getConType then
		/// answers In.
		/// </summary>
		protected Q_RasterObj_Base m_Prev=null;
		public Q_RasterObj_Base Prev{get{return m_Prev;} set{m_Prev=value;}}
		protected bool m_rootConnected=false;
		public bool RootConnected{get{return m_rootConnected;}set{m_rootConnected=value;}}

		protected RootStatus m_rootStatus = RootStatus.Init;
		public RootStatus RootStatus{get{return m_rootStatus;} set{m_rootStatus=value;}}

		/// <summary>
		/// These lists hold RoAndDir entries and are created in the constructor. Adding does not
		/// check for repeats, so the same neighbour can appear more than once.
		/// </summary>
		protected ArrayList m_listHorzConnectedRasterObj=null;
		protected ArrayList m_listVertConnectedRasterObj=null;
		/// <summary>
		/// Starts at the neighbour tagged Out and follows Prev links back until it reaches an
		/// object whose Prev is this one. It returns null if there is no Out neighbour or if the
		/// chain ends before that.
		/// </summary>
		public Q_RasterObj_Base Next
		{
			get
			{
				Q_RasterObj_Base roNext;

				roNext=getConnectionDirectionOut();
				while(roNext!=null)
				{
					if(roNext.Prev==this)
						return roNext;
					roNext=roNext.Prev;
				}

				return null;
			}
		}
		//demo checked flag
		protected bool m_checked=false;
		public bool Checked{get{return m_checked;}set{m_checked=value;}}
		//demo highlight flag
		protected bool m_highLight=false;
		public bool HighLight{set{m_highLight=value;}get{return m_highLight;}}

		//in which direction is the medium flow
		protected Medium m_medium=new Medium();
		public Medium Medium{get{return m_medium;}}

		protected int m_mediumIndex=-1;
		public int MediumIndex{get{return m_mediumIndex;}}

		//if true the raster object can not be rotated
		protected bool m_bfixedHorz=false;
		public bool FixedHorz{get{return m_bfixedHorz;}}
		//if true the raster object can not be rotated
		protected bool m_bfixedVert=false;
		public bool FixedVert{get{return m_bfixedVert;}}
        //information about a section (only pipes and consumer)
        public Schemagenerator.SectionData m_sectionData = null;

		public string m_strHelp="";
        //parent quader
        public Quader_Base m_parent = null;
		/// <summary>
		/// The parent must not be null, because DynInfo is built from it at the end. Subclasses
		/// such as the consumer may replace DynInfo afterwards.
		/// </summary>
		public Q_RasterObj_Base(Medium medium, int mediumIndex, Angle angle, bool bfixedHorz, bool bfixedVert, string strHelp, Quader_Base parent)
		{
			m_medium=medium;
			m_mediumIndex=mediumIndex;
			m_angle=angle;
			m_bfixedHorz=bfixedHorz;
			m_bfixedVert=bfixedVert;
            m_strHelp = strHelp;
            m_parent = parent;

			m_listHorzConnectedRasterObj=new ArrayList();
			m_listVertConnectedRasterObj=new ArrayList();
			m_checked=false;
			m_highLight=false;
			m_Prev=null;
			m_rootStatus=RootStatus.Init;
			m_rootConnected=false;
			m_sectionData=null;

            // The result has two semicolon-separated fields: the parent's type and its strand
            // index.
            DynInfo = String.Format("{0};{1}", m_parent.getType(), m_parent.m_StrandIndex.ToString());
		}

        /// <summary>
        /// Set expanded X/Y position
        /// </summary>
        /// <param name="X">X-position in expanded array</param>
        /// <param name="Y">Y-position in expanded array</param>
		public void setExpandedQuaderArrayPosition(int X, int Y)
		{
			m_rasterExpandedX=X;
			m_rasterExpandedY=Y;
		}

		/// <summary>
		/// Subclasses draw their own subtype at their own angle. The base draws one fixed table
		/// entry, always turned RECHTS.
		/// </summary>
		public virtual Bitmap GetPreviewImage(){return MyGlobals.g_PreviewImage[252].getBitmap(Angle.RECHTS);}
        public virtual string GetRealName(){return "";}

        /// <summary>
        /// Set raster position X/Y
        /// </summary>
        /// <param name="x">X-Position</param>
        /// <param name="y">Y-Position</param>
		public void setRasterPosition(int x, int y)
		{
			m_rasterX=x;
			m_rasterY=y;
		}

        public int X
        {
            get
            {
                return m_rasterX;
            }
        }

        public int Y
        {
            get
            {
                return m_rasterY;
            }
        }

		/// <summary>
		/// Appends the neighbour without sorting it to a side. Left and right are worked out later
		/// from expanded X in getHorzConnectedRos.
		/// </summary>
		public void addHorzConnection(Q_RasterObj_Base ro, ConType conType)
		{
			//is it necessary to add in the relative right/left place
			RoAndDir rd=new RoAndDir(ro, conType);
			m_listHorzConnectedRasterObj.Add(rd);
		}

		public void addVertConnection(Q_RasterObj_Base ro, ConType conType)
		{
			//is it necessary to add in the relative top/bottom place
			RoAndDir rd=new RoAndDir(ro, conType);
			m_listVertConnectedRasterObj.Add(rd);
		}

		/// <summary>
		/// Adds the neighbours to the caller's list without clearing it first, so repeated calls
		/// pile up entries.
		/// </summary>
		public void getHorzConnectedRasterObjList(ref ArrayList ar)
		{
			foreach(RoAndDir rd in m_listHorzConnectedRasterObj)
				ar.Add(rd.m_ro);
		}

		public void getVertConnectedRasterObjList(ref ArrayList ar)
		{
			foreach(RoAndDir rd in m_listVertConnectedRasterObj)
				ar.Add(rd.m_ro);
		}

		/// <summary>
		/// Returns the type of the first entry that matches, searching horizontal entries before
		/// vertical ones. Returns None if the object is not linked at all.
		/// </summary>
		public ConType getConnectionDirection(Q_RasterObj_Base roConnected)
		{
			foreach(RoAndDir rd in m_listHorzConnectedRasterObj)
			{
				if(rd.m_ro==roConnected)
					return rd.m_conType;
			}
			foreach(RoAndDir rd in m_listVertConnectedRasterObj)
			{
				if(rd.m_ro==roConnected)
					return rd.m_conType;
			}

			return ConType.None;
		}

		private Q_RasterObj_Base getConnectionDirectionIn()
		{
			foreach(RoAndDir rd in m_listHorzConnectedRasterObj)
			{
				if(rd.m_conType==ConType.In)
					return rd.m_ro;
			}
			foreach(RoAndDir rd in m_listVertConnectedRasterObj)
			{
				if(rd.m_conType==ConType.In)
					return rd.m_ro;
			}

			return null;
		}

		/// <summary>
		/// Returns the first Out-tagged neighbour, horizontal entries before vertical ones, or
		/// null. Next starts its walk from this result.
		/// </summary>
		private Q_RasterObj_Base getConnectionDirectionOut()
		{
			foreach(RoAndDir rd in m_listHorzConnectedRasterObj)
			{
				if(rd.m_conType==ConType.Out)
					return rd.m_ro;
			}
			foreach(RoAndDir rd in m_listVertConnectedRasterObj)
			{
				if(rd.m_conType==ConType.Out)
					return rd.m_ro;
			}

			return null;
		}

		/// <summary>
		/// Looks only at Prev: with no predecessor the object counts as In, otherwise as Out.
		/// </summary>
		public ConType getConType()
		{
			//if first
			if(m_Prev==null)
				return ConType.In;

			return ConType.Out;
		}

		public virtual string getTalrovelExportSymbolText(int X,  int Y){return null;}

		//------
		public Medium getCPWMedium(){return Medium;}
		/// <summary>
		/// Maps the angle to a numeric direction: LINKS 0, UNTEN 1, RECHTS 2, OBEN 3. Any other
		/// angle gives -1.
		/// </summary>
		public int getCPWDirection()
		{
			switch(m_angle)
			{
				case Angle.LINKS:
					return (int)0;

				case Angle.UNTEN:
					return (int)1;

				case Angle.RECHTS:
					return (int)2;

				case Angle.OBEN:
					return (int)3;
			}

			return (int)-1;
		}

		public virtual string getCPWSymbolName(){return "";}
		/// <summary>
		/// With section data, returns true. It gives the stored length and angle count, or -1 and
		/// -1 when the length is to come from the drawing later. Without section data it returns
		/// false with both outputs set to 0.
		/// </summary>
		public bool getCPWSectionData(out double dLength, out int nAngleCount)
		{
			if(m_sectionData!=null)
			{
                if (!m_sectionData.m_bLengthFromDrawing)
                {
                    //length and angle is set
                    dLength = m_sectionData.m_dLength;
                    nAngleCount = m_sectionData.m_nAngleCount;
                }
                else
                {
                    //calculate later
                    dLength = -1.0;
                    nAngleCount = -1;
                }
                

				return true;
			}

			dLength=0.0;
			nAngleCount=0;

			return false;
		}


        /// <summary>
        /// Builds the fields symbol;X;Y;angle;medium, for example "Winkel;3;4;RECHTS;TWK". When
        /// section data exists it adds the length and the angle count, giving e.g. "...;TWK;2.5;1".
        /// The length uses double.ToString, so its decimal separator follows the current culture.
        /// </summary>
        protected string generateNewExportString(string strSymbol, int X, int Y)
        {
            if (m_sectionData != null)
            {
                return strSymbol + ";" + X.ToString() + ";" + Y.ToString() + ";" + m_angle.ToString() +
                       ";" + Medium.ToString() + ";" + m_sectionData.m_dLength.ToString() + ";" + m_sectionData.m_nAngleCount.ToString();
            }

            return strSymbol + ";" + X.ToString() + ";" + Y.ToString() + ";" + m_angle.ToString() + 
                ";" + Medium.ToString(); 
        }

		/// <summary>
		/// These defaults describe an ordinary object. Subclasses override only the flags that
		/// apply to them.
		/// </summary>
		public virtual bool getPriority(){return false;}

		public virtual bool isInterface(){return false;}
        public virtual bool IsEndObject() { return false; }
        public virtual bool IsBeginObject() { return false; }
        public virtual bool IsKnot() { return false; }

		//check the connected rasterobject
		public virtual void cutUnusedConnections()
		{
		}
        /// <summary>
        /// return the left and right horizontal connected raster objects
        /// </summary>
        /// <param name="roLeft">left raster object</param>
        /// <param name="roRight">right raster object</param>
        public void getHorzConnectedRos(out Q_RasterObj_Base roLeft, out Q_RasterObj_Base roRight)
        {
            roLeft = null;
            roRight = null;
            // The side comes from comparing each neighbour's expanded X with this object's. A
            // neighbour at the same X is ignored. If several lie on one side, the last in the list
            // wins, and a side with no neighbour stays null.
            foreach (RoAndDir rd in m_listHorzConnectedRasterObj)
            {
                if (rd.m_ro.ExpandedX > this.m_rasterExpandedX)
                    roRight = rd.m_ro;
                else if (rd.m_ro.ExpandedX < this.m_rasterExpandedX)
                    roLeft = rd.m_ro;
            }
        }
        /// <summary>
        /// return the top and bottom vertical connected raster object
        /// </summary>
        /// <param name="roTop">top raster object</param>
        /// <param name="roBottom">bottom raster object</param>
        public void getVertConnectedRos(out Q_RasterObj_Base roTop, out Q_RasterObj_Base roBottom)
        {
            roTop = null;
            roBottom = null;
            foreach (RoAndDir rd in m_listVertConnectedRasterObj)
            {
                // Smaller expanded Y counts as top and larger as bottom. The rules for equal
                // values and repeats are the same as for the horizontal query.
                if (rd.m_ro.ExpandedY < this.m_rasterExpandedY)
                    roTop = rd.m_ro;
                else if (rd.m_ro.ExpandedY > this.m_rasterExpandedY)
                    roBottom = rd.m_ro;
            }
        }
        /// <summary>
        /// Insert the new rasterobject between
        /// </summary>
        /// <param name="roNew">new rasterobject</param>
        public void reconnectAllConnectedRos(Q_RasterObj_Base roNew)
        {
            // Asks every neighbour to replace this object with roNew in the neighbour's own lists.
            // Neither this object's lists nor roNew's lists are changed here.
            foreach (RoAndDir rd in m_listHorzConnectedRasterObj)
                rd.m_ro.exchangeConnectedRo(this, roNew);

            foreach (RoAndDir rd in m_listVertConnectedRasterObj)
                rd.m_ro.exchangeConnectedRo(this, roNew);
        }

		/// <summary>
		/// Replaces every matching entry in place and keeps its connection type. Entries that do
		/// not match are left untouched.
		/// </summary>
		public void exchangeConnectedRo(Q_RasterObj_Base roOld, Q_RasterObj_Base roNew)
		{
			//exchange connected raster object
			int nC;
			for(nC=0;nC<m_listHorzConnectedRasterObj.Count;nC++)
			{
				RoAndDir rd = (RoAndDir)m_listHorzConnectedRasterObj[nC];
				if(rd.m_ro==roOld)
					rd.m_ro=roNew;
			}
			for(nC=0; nC<m_listVertConnectedRasterObj.Count; nC++)
			{
				RoAndDir rd = (RoAndDir)m_listVertConnectedRasterObj[nC];
				if(rd.m_ro==roOld)
					rd.m_ro=roNew;
			}
		}

		/// <summary>
		/// Picks the straight-pipe subtype from the medium alone. Media without a case get
		/// TW_BEGIN.
		/// </summary>
		protected ImageSubType getNewImageSubTypePipe(ImageSubType oldImageSubType)
		{
			switch(m_medium)
			{
				case Medium.TWK:
					return ImageSubType.TW_Rohr;
				case Medium.TWW:
					return ImageSubType.TWW_Rohr;
				case Medium.TWZ:
					return ImageSubType.TWZ_Rohr;
				case Medium.AWS:
					return ImageSubType.AW_RohrFL;
				case Medium.AWL:
					return ImageSubType.L_Rohr;
				case Medium.HZR:
					return ImageSubType.RL_Rohr_Verbraucherkreis;
				case Medium.HZV:
					return ImageSubType.VL_Rohr_Verbraucherkreis;
				case Medium.NGG:
					return ImageSubType.NG_Rohr;
				default:
					return ImageSubType.TW_BEGIN;
			}
		}

		/// <summary>
		/// Picks the angle subtype from the medium. Media without a case, including AWL here, get
		/// TW_BEGIN.
		/// </summary>
		protected ImageSubType getImageSubTypeAngle(ImageSubType oldImageSubType)
		{
			switch(m_medium)
			{
				case Medium.TWK:
					return ImageSubType.TW_Winkel;
				case Medium.TWW:
					return ImageSubType.TWW_Winkel;
				case Medium.TWZ:
					return ImageSubType.TWZ_Winkel;
				case Medium.AWS:
					return ImageSubType.AW_Winkel2x45;
				case Medium.HZR:
					return ImageSubType.RL_Winkel;
				case Medium.HZV:
					return ImageSubType.VL_Winkel;
				case Medium.NGG:
					return ImageSubType.NG_Winkel;
				default:
					return ImageSubType.TW_BEGIN;
			}

		}

		protected ImageSubType getImageSubTypeT(ImageSubType oldImageSubType)
		{
			switch(m_medium)
			{
				case Medium.TWK:
					return ImageSubType.TW_Abzweig;
				case Medium.TWW:
					return ImageSubType.TWW_Abzweig;
				case Medium.TWZ:
					return ImageSubType.TWZ_Abzweig;
				case Medium.AWS:
					// For AWS the result depends on the old subtype: the four listed subtypes map
					// to the counterparts shown, and any other AWS subtype is kept as it is.
					switch(oldImageSubType)
					{
						case ImageSubType.AW_AnbindungLueftung3:
							return ImageSubType.AW_AnbindungLueftung2;
						case ImageSubType.AW_Anbindung90Lueftung3:
							return ImageSubType.AW_Anbindung90Lueftung2;
						case ImageSubType.AW_Kreuz:
							return ImageSubType.AW_Abzweig;
						case ImageSubType.AW_KreuzFL:
							return ImageSubType.AW_Abzweig45;
					}
					return oldImageSubType;
				case Medium.HZR:
					return ImageSubType.RL_Abzweig;
				case Medium.HZV:
					return ImageSubType.VL_Abzweig;
				case Medium.NGG:
					return ImageSubType.NG_Abzweig;
				default:
					return ImageSubType.TW_BEGIN;
			}
		}

	}
}
