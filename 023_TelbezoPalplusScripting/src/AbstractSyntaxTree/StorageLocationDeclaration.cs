using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represents a generic storage location declaration of a script. This storage location could represent a variable or
    ///     a constant declared in a script.
    /// </summary>
    public abstract class StorageLocationDeclaration : Declaration
    {
        #region Construction
        /// <summary>
        ///     Constructs a storage location declaration.
        /// </summary>
        /// <param name="name">The name of the storage location.</param>
        /// <param name="typeDenoter">The denoted type</param>
        /// <param name="isConstantValue">
        ///     a Boolean telling if the value represented by this storage location declaration could be
        ///     changed
        /// </param>
        /// <param name="isReadOnly">a Boolean telling if the field represented by this declaration is read-only</param>
        /// <param name="declarationTypeName">The name <see cref="Declaration" />subclasses provided or reserved.</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        protected StorageLocationDeclaration(Identifier name, TypeDenoter typeDenoter, bool isConstantValue,
                                             bool isReadOnly, string declarationTypeName, SourceBounds bounds)
            : base(typeDenoter, isConstantValue, isReadOnly, declarationTypeName, bounds)
        {
            // The name is kept here while type, constness and read-only flags are held by the
            // Declaration base.
            Name = name;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     Gets the name of the storage location.
        /// </summary>
        public Identifier Name { get; }
        #endregion
    }
}
