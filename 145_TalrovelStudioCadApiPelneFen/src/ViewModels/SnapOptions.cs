/*
 * Bool wrappers around the snap-type bits of one document's osnapMode, for checkbox binding in the
 * snap options dialog. Each getter tests its OsnapMode bit, and each setter sets or clears that
 * bit and then raises PropertyChanged under its own name. With no document, getters return false
 * and setters change nothing but still raise the event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.PelneFen.Annotations;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.PelneFen.ViewModels
{
    public class SnapOptions : INotifyPropertyChanged
    {
        /// <summary>
        /// The document is fixed for the object's lifetime; PelneFenViewModel builds a new instance
        /// whenever its document changes.
        /// </summary>
        public SnapOptions(vdDocument vdDocument)
        {
            Document = vdDocument;
        }


        /// <summary>
        /// Every setter raises PropertyChanged even when the bit already had the requested value;
        /// setting SnapApparentint to true twice notifies twice.
        /// </summary>
        public bool SnapApparentint
        {
            get { return GetSnapMode(OsnapMode.APPARENTINT); }
            set
            {
                SetSnapMode(OsnapMode.APPARENTINT, value);
                OnPropertyChanged("SnapApparentint");
            }
        }

        public bool SnapCenter
        {
            get { return GetSnapMode(OsnapMode.CEN); }
            set
            {
                SetSnapMode(OsnapMode.CEN, value);
                OnPropertyChanged("SnapCenter");
            }
        }

        public bool SnapEnd
        {
            get { return GetSnapMode(OsnapMode.END); }
            set
            {
                SetSnapMode(OsnapMode.END, value);
                OnPropertyChanged("SnapEnd");
            }
        }

        public bool SnapInsertion
        {
            get { return GetSnapMode(OsnapMode.INS); }
            set
            {
                SetSnapMode(OsnapMode.INS, value);
                OnPropertyChanged("SnapInsertion");
            }
        }

        public bool SnapIntersect
        {
            get { return GetSnapMode(OsnapMode.INTERS); }
            set
            {
                SetSnapMode(OsnapMode.INTERS, value);
                OnPropertyChanged("SnapIntersect");
            }
        }

        public bool SnapMiddle
        {
            get { return GetSnapMode(OsnapMode.MID); }
            set
            {
                SetSnapMode(OsnapMode.MID, value);
                OnPropertyChanged("SnapMiddle");
            }
        }

        public bool SnapNearest
        {
            get { return GetSnapMode(OsnapMode.NEA); }
            set
            {
                SetSnapMode(OsnapMode.NEA, value);
                OnPropertyChanged("SnapNearest");
            }
        }

        public bool SnapNode
        {
            get { return GetSnapMode(OsnapMode.NODE); }
            set
            {
                SetSnapMode(OsnapMode.NODE, value);
                OnPropertyChanged("SnapNode");
            }
        }

        public bool SnapPerpendicular
        {
            get { return GetSnapMode(OsnapMode.PER); }
            set
            {
                SetSnapMode(OsnapMode.PER, value);
                OnPropertyChanged("SnapPerpendicular");
            }
        }

        public bool SnapQuadratic
        {
            get { return GetSnapMode(OsnapMode.QUA); }
            set
            {
                SetSnapMode(OsnapMode.QUA, value);
                OnPropertyChanged("SnapQuadratic");
            }
        }

        public bool SnapTangent
        {
            get { return GetSnapMode(OsnapMode.TANG); }
            set
            {
                SetSnapMode(OsnapMode.TANG, value);
                OnPropertyChanged("SnapTangent");
            }
        }
        
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public vdDocument Document { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True only when all bits of mode are set in osnapMode.
        /// </summary>
        private bool GetSnapMode(OsnapMode mode)
        {
            if (Document == null)
                return false;

            return (Document.osnapMode & mode) == mode;
        }

        /// <summary>
        /// OR sets the bit and AND with the complement clears it, so other snap types keep their
        /// state. For example, osnapMode END|CEN with SetSnapMode(CEN, false) becomes END.
        /// </summary>
        void SetSnapMode(OsnapMode mode, bool value)
        {
            if (Document == null)
                return;

            if (value)
                Document.osnapMode |= mode;
            else
                Document.osnapMode &= ~mode;
        }
    }
}
