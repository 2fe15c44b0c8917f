namespace Talrovel.Common.PinkPersistence.Migration
{
    using System.Linq;

    /// <summary>
    /// Beinhaltet alle notwendigen Informationen, um den SourceType in einen TargetType zu migrieren.
    /// </summary>
    public class PinkTypeMapping
    {

        /// <summary>
        /// Gibt den Quell-Typ zurück.
        /// </summary>
        public string SourceType { get; }


        /// <summary>
        /// Gibt den Ziel-Typ zurück.
        /// </summary>
        public string TargetType { get; }

        /// <summary>
        /// Eine Liste von Instruktionen, die für die Migration notwendig sind.
        /// </summary>
        public PinkMigrationInstruction[] Instructions { get; }

        /// <summary>
        ///  Die Deklarationsinstruktionen die zu verwenden sind, weil diese Deklaration-Mapping-Instruktionen sind.
        /// </summary>
        public PinkDeclarationMappingInstruction[] DeclarationMappingInstructions { get; }

        /// <summary>
        /// Gibt die Instruktionen zurück, die Deklarationsinstruktionen löschen sollen.
        /// </summary>
        public PinkDeclarationDeleteInstruction[] DeclarationDeleteInstructions { get; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PinkTypeMapping"/> Klasse die nur angibt, dass der zweite Type gelöscht werden soll.
        /// </summary>
        /// <param name="sourceType">Der Quelltyp.</param>
        /// <param name="targetType">Der Zieltyp.</param>
        /// <param name="declarationMappingsInstruction">Die Instruktionen die fuer dieses Mapping benutzt werden sollen.</param>
        /// <remarks>Wenn der <paramref name="targetType"/> ein "" string ist, so wird der Quell-typ gelöscht.</remarks>
        public PinkTypeMapping(string sourceType, string targetType, params PinkMigrationInstruction[] declarationMappingsInstruction)
        {
            SourceType = sourceType;
            TargetType = targetType;

            // Copied into a new array so later changes to the caller's params array do not reach
            // this mapping.
            Instructions = declarationMappingsInstruction.ToArray();
            DeclarationMappingInstructions = Instructions.OfType<PinkDeclarationMappingInstruction>().ToArray();
            DeclarationDeleteInstructions = Instructions.OfType<PinkDeclarationDeleteInstruction>().ToArray();
        }

        /// <summary>
        /// Retrieves the hash code of the object.
        /// </summary>
        /// <returns>
        /// A hash code for the object.
        /// </returns>
        public override int GetHashCode()
        {
            // XOR makes A->B and B->A share a hash and gives 0 when source equals target; the
            // instructions are left out of the hash but are compared in Equals.
            return SourceType.GetHashCode() ^ TargetType.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            var second = obj as PinkTypeMapping;
            if (second == null) return false;

            // Static object.Equals accepts null on either side, so mappings with null types still
            // compare.
            if (!Equals(SourceType, second.SourceType)) return false;
            if (!Equals(TargetType, second.TargetType)) return false;
            // Instructions are compared in order using each instruction's own Equals.
            if (!Enumerable.SequenceEqual(Instructions, second.Instructions)) return false;

            return true;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return SourceType + " -> " + TargetType + " [" + string.Join(", ", Instructions.Select(i => i.ToString())) + "]";
        }
    }

}
