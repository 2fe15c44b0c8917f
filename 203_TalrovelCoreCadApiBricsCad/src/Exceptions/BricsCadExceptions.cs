/*
 * Exception types for drawing operations. All derive from BricsCadException, so callers can catch
 * them as one type, and each subclass builds its message from the single value it receives.
 */
using System;

namespace Talrovel.Core.CadApi.BricsCad.Exceptions
{
    public class BricsCadException : Exception
    {
        public BricsCadException(string message)
            : base(message)
        {
        }
    }

    public class BricsCadInvalidHandleException : BricsCadException
    {
        public BricsCadInvalidHandleException(string handle)
            : base($"Handle: '{handle}' does not exist in the drawing.")
        {
        }
    }

    public class BricsCadCreateEntityException : BricsCadException
    {
        public BricsCadCreateEntityException(string entitiy)
            : base($"Could not create {entitiy}.")
        {
        }
    }

    public class BricsCadMissingEntityException : BricsCadException
    {
        public BricsCadMissingEntityException(string missingEntity)
            : base($"{missingEntity} does not exist in the drawing.")
        {
        }
    }

    public class BricsCadOpenTableException : BricsCadException
    {
        /// <summary>
        /// The member name is written into the message as it stands; for example, LayerTable gives
        /// "Could not open LayerTable."
        /// </summary>
        public enum BricsCadTable
        {
            ModelSpaceTable,
            BlockTable,
            BlockTableRecord,
            LayerTable,
            LinieTypeTable
        }

        public BricsCadOpenTableException(BricsCadTable table)
            : base($"Could not open {table}.")
        {
        }
    }
}
