/*
 * Scheduling instructions that group ordered child instructions into a block. The directive
 * variant also keeps the directive expression it came from. Both Clone methods copy the tree
 * deeply by cloning each child. Each clone gets a new TimingInfo whose start comes from the first
 * child and whose duration grows by the children's durations.
 */
namespace Telbezo.Palplus.SampleLibrary.TimingInformation
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Telbezo.Palplus.SchedulerInterface.Sample;
    using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

    internal class SchedulerDirectiveInstruction : SchedulingBlockInstruction
    {
        public SchedulerDirectiveInstruction(SchedulerDirectiveLiteralExpression expression, string identifier)
            : this(expression, identifier, null)
        { }

        /// <summary>
        /// A null children sequence yields an empty block. Otherwise each child is appended through
        /// Add in enumeration order.
        /// </summary>
        public SchedulerDirectiveInstruction(
            SchedulerDirectiveLiteralExpression expression,
            string identifier,
            IEnumerable<ISchedulingInstruction> children)
            : base(identifier)
        {
            this.Expression = expression;
            if (children != null)
            {
                foreach (var child in children)
                {
                    this.Add(child);
                }
            }
        }

        /// <summary>
        /// Set only in the constructor, so a clone shares the same expression object.
        /// </summary>
        public SchedulerDirectiveLiteralExpression Expression { get; private set; }

        public override ISchedulingInstruction Clone()
        {
            var timeInfo = new TimingInfo();
            var list = new List<ISchedulingInstruction>();
            // First throws on a block with no children. The start comes from the first child in
            // list order, not from the smallest start. For example, children starting at 5 with
            // durations 3 and 4 give StartTime 5, and Duration grows by 7.
            timeInfo.StartTime = ((SchedulingInstruction)this.Children.First()).TimingInfo.StartTime;
            foreach(SchedulingInstruction instruction in this.Children)
            {
                list.Add(instruction.Clone());
                timeInfo.Duration += instruction.TimingInfo.Duration;
            }
            // The clone keeps this directive's name and expression.
            return new SchedulerDirectiveInstruction(this.Expression, this.Name, list)
            {
                TimingInfo = timeInfo,
            };
        }
    }

    internal class SchedulingBlockInstruction : SchedulingInstruction
    {
        private readonly List<ISchedulingInstruction> children = new List<ISchedulingInstruction>();

        protected SchedulingBlockInstruction(string instruction)
            : base(instruction)
        { }

        public SchedulingBlockInstruction(IEnumerable<ISchedulingInstruction> instructions, string identifier)
            : this(identifier)
        {
            // Passing null for instructions makes AddRange throw.
            this.children.AddRange(instructions);
        }

        public SchedulingBlockInstruction(IEnumerable<ISchedulingInstruction> instructions)
            : this(instructions, "ExecutionBlock")
        { }

        public void Add(ISchedulingInstruction instruction)
        {
            this.children.Add(instruction);
        }

        /// <summary>
        /// Returns the live list, so callers that change it change this block.
        /// </summary>
        public IList<ISchedulingInstruction> Children
        {
            get { return this.children; }
        }

        public bool HasSubstatements
        {
            get { return this.children.Count > 0; }
        }

        public override ISchedulingInstruction Clone()
        {
            var timeInfo = new TimingInfo();
            var list = new List<ISchedulingInstruction>();
            timeInfo.StartTime = ((SchedulingInstruction)this.Children.First()).TimingInfo.StartTime;
            foreach(SchedulingInstruction instruction in this.Children)
            {
                list.Add(instruction.Clone());
                timeInfo.Duration += instruction.TimingInfo.Duration;
            }
            // This constructor always names the clone "ExecutionBlock".
            return new SchedulingBlockInstruction(list)
                {
                    TimingInfo = timeInfo,
                };
        }
    }
}
