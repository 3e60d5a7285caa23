using System.Globalization;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Represent a declaration of scheduler directive from a constant  in a script 
    /// e.g. : VERSION := "1.0.0.0" which represent the version 1.0.0.0
    ///        DEFAULTSAMPLINGOPERATIONLOCATION := SL which represents the SL sampling operation location of the device handler
    /// The nth right side value of this scheduler directive represent a value that is interpreted depending on the contexte
    ///  
    /// The scheduler directive which can be declared are : 
    /// e.g. : MACHINEVERSION := "1.0.0.0" which represents the machine version
    ///        DEFAULTSAMPLINGOPERATIONLOCATION := SL which represents the default sampling operation location of the device handler
    /// </summary>
    public sealed class SchedulerDirectiveDeclaration : StorageLocationDeclaration
    {
        #region Construction
        /// <summary>
        /// Constructs a configuration declaration that allow to declare constant values different from a constant declaration  
        /// </summary>
        /// <param name="name">The name of the configuration declaration. Should not be a keyword.</param>
        /// <param name="initializer">The value to which the configuration declaration will be initialized according to the kind of configuration value of its name.</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public SchedulerDirectiveDeclaration(Identifier name, Expression initializer, SourceBounds bounds)
            : base(name, new TypeDenoter(initializer.DataType), true, true, "Scheduler", bounds)
        {
            // The declared type comes from initializer.DataType in the base call, so the
            // initializer must be non-null and its type known when the parser builds this node.
            Initializer = initializer;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets the declaration initializer.
        /// </summary>
        public Expression Initializer { get; }
        #endregion

        #region Implementation of the INode

        /// <summary>
        ///     Accepts methods of visitors.
        /// </summary>
        /// <param name="visitor">Specified IVisitor's instance.</param>
        /// <param name="argument">A nodes argument.</param>
        /// <returns>
        ///     The result of visitig a node. If we are constructing an interpratator this value could be the result of an
        ///     expression this node represent.
        /// </returns>
        public override object Visit(IVisitor visitor, object argument)
        {
            // The visitor method is named VisitSchedulerDeclaration, not
            // VisitSchedulerDirectiveDeclaration, so search for that name when tracing handlers.
            return visitor.VisitSchedulerDeclaration(this, argument);
        }

        #endregion

        public override string ToString()
        {
            // Prints the declaration kind, which is "Scheduler" as passed to the base constructor,
            // followed by the quoted name.
            return string.Format(CultureInfo.InvariantCulture, "{0} '{1}'", DeclarationTypeName, Name);
        }
    }
}
