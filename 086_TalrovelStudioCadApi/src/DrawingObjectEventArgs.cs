/*
 * Event data holding a drawing object's handle and layer id. Both are set once in the constructor
 * and are read-only afterwards.
 */
using System;
using System.CodeDom;

 namespace Talrovel.Studio.CadApi
 {
     public class DrawingObjectEventArgs : EventArgs
     {
         public string Handle { get; private set; }
         public string LayerId { get; private set; }

         public DrawingObjectEventArgs(string handle, string layerId)
         {
             Handle = handle;
             LayerId = layerId;
         }
     }
 }
