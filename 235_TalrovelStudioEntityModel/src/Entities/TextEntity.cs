/*
 * A CAD entity for printed text that holds Text, TextHeight (2.5 by default) and a LayerId. Draw
 * sets the position and text and then adds the entity interactively; Edit returns true without
 * doing anything.
 */
using System;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using Talrovel.Studio.CadApi;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.EntityModel.Entities
{
    /// <summary>
    /// Gedruckter Text
    /// </summary>
    [CadEntityRegistrationAttribute("TextEntity", "TextEntity")]
    public class TextEntity : CadEntity
    {

        String text;

        public String Text
        {
            get { return text; }
            set { text = value; OnPropertyChanged("Text"); }
        }
        double textHeight = 2.5d;

        public double TextHeight
        {
            get { return textHeight; }
            set { textHeight = value; OnPropertyChanged("TextHeight"); }
        }

        public void Draw(CadDocument document, Point3d einfügepunkt, String text)
        {
            // Position and Text are set before AddToDrawingInteractive, so the entity already
            // carries them when it is added; the bool result of that call is discarded.
            Position = einfügepunkt;
            Text = text;
            AddToDrawingInteractive(document);
        }


        String layerId;

        public String LayerId
        {
            get { return layerId; }
            // Unlike Text and TextHeight, LayerId raises no change notification.
            set { layerId = value;  }
        }

        public override bool Edit()
        {
            return true;
        }
    }
}
