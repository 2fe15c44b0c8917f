/*
 * Acts as a trash target that accepts dropped user knots, objects, angle users and start elements,
 * but only when they are not owned by the object grid.
 */
using System;
using System.Windows.Forms;
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
	public class GraphicObject_Trash : GraphicObject_Base
	{
		
		public GraphicObject_Trash(IDropReceiver floorHandler)
		{
			m_floorHandler = floorHandler;
			m_ownerType = floorHandler.GetHandlerGridType();
			m_classType = ClassType.Trash;

			ClearAll();
		}
		
		//implement abstract base methodes
		public override bool AllowDrop(GraphicObject_Base go)
		{
			// no objects on trashbown
			if (go.OwnerType == GridType.Object)
				return false;

			// allowd graphicobjects
			switch (go.m_classType)
			{
				// Every other class type is rejected, including other trash objects.
				case ClassType.UserKnot:
				case ClassType.Object:
				case ClassType.AngleUser:
				case ClassType.Start:
					return true;
				default:
					return false;
			} 
		}
	}
}
