/*
 * Draws one job as a strip of time blocks on a canvas, one row set per head, with each block's
 * left edge and width taken from its start time and duration divided by ZoomX and its top and
 * height divided by ZoomY. Render is the single entry point: it runs when the DataContext becomes
 * a JobViewModel or when any of the four dependency properties changes. It measures the left head
 * and then the right head through PrepareActionBlocksAndCalculateSampleSize, which calls
 * CalculateActionBlockSize to build items into two lists and grow the shared MinWidth and
 * MinHeight. It then adds an outline frame when both heads are used, and finally DrawActionBlocks
 * places the items. On the older scheduler, Incubating and Analysing blocks get their start and
 * duration reworked from neighbouring blocks, found with FindPreviousActionBlock and
 * FindNextActionBlock.
 */
namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Infrastructure;
    using SchedulerInterface.Sample;

    /// <summary>
    /// BarBellItem
    /// </summary>
    public partial class BarBellSampleItem
    {
        /// <summary>
        /// TopMargin
        /// </summary>
        public const double TopMargin = 8;

        /// <summary>
        /// _usingBothHeads
        /// </summary>
        private bool _usingBothHeads;

        /// <summary>
        /// _isNewScheduler
        /// </summary>
        private bool _isNewScheduler;

        /// <summary>
        /// _sample
        /// </summary>
        private JobViewModel _sample;

        /// <summary>
        /// _frameSampleWidth
        /// </summary>
        private double _frameSampleWidth;

        /// <summary>
        /// _frameSampleHeight
        /// </summary>
        private double _frameSampleHeight;

        /// <summary>
        /// DistanceBetweenLeftAndRightActionBlocks
        /// </summary>
        public const double DistanceBetweenLeftAndRightActionBlocks = 4;

        /// <summary>
        /// ZoomXProperty
        /// </summary>
        public static readonly DependencyProperty ZoomXProperty = DependencyProperty.Register(
            "ZoomX", typeof(double), typeof(BarBellSampleItem), 
            new PropertyMetadata(1.0, DependencyPropertyChangedCallback));

        /// <summary>
        /// ZoomYProperty
        /// </summary>
        public static readonly DependencyProperty ZoomYProperty = DependencyProperty.Register(
            "ZoomY", typeof(double), typeof(BarBellSampleItem), 
            new PropertyMetadata(1.0, DependencyPropertyChangedCallback));

        /// <summary>
        /// ExecutionStartTimeProperty
        /// </summary>
        public static readonly DependencyProperty ExecutionStartTimeProperty = DependencyProperty.Register(
            "ExecutionStartTime", typeof(DateTime), typeof(BarBellSampleItem),
            new PropertyMetadata(default(DateTime), DependencyPropertyChangedCallback));

        /// <summary>
        /// DisplayNameProperty
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty = DependencyProperty.Register(
            "DisplayName", typeof(string), typeof(BarBellSampleItem),
            new PropertyMetadata(null, DependencyPropertyChangedCallback));

        /// <summary>
        /// DependencyPropertyChangedCallback
        /// </summary>
        /// <param name="d">
        /// Dependency Property
        /// </param>
        /// <param name="e">
        /// Event
        /// </param>
        private static void DependencyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // All four dependency properties share this callback, and any change rebuilds the
            // whole drawing. Positions, sizes and tooltip texts are fixed at render time, so a
            // change to zoom, ExecutionStartTime or DisplayName has no effect until Render runs
            // again.
            var barBellItem = d as BarBellSampleItem;
            if (barBellItem == null)
            {
                return;
            }

            barBellItem.Render();
        }

        /// <summary>
        /// Gets or sets ZoomY
        /// </summary>
        public double ZoomY
        {
            // Every vertical position and height is divided by this value, so the default of 1
            // keeps the row constants as they are and 2 halves them.
            get { return (double)this.GetValue(ZoomYProperty); }
            set { this.SetValue(ZoomYProperty, value); }
        }

        /// <summary>
        /// Gets or sets ZoomX
        /// </summary>
        public double ZoomX
        {
            // Times are divided by this value to get pixels: with ZoomX 2, a block starting at 120
            // with duration 30 sits at left 60 and is 15 wide.
            get { return (double)this.GetValue(ZoomXProperty); }
            set { this.SetValue(ZoomXProperty, value); }
        }

        /// <summary>
        /// Gets or sets ExecutionStartTime
        /// </summary>
        public DateTime ExecutionStartTime
        {
            // Left at its default of DateTime.MinValue, tooltips show start and end as offsets
            // formatted from seconds rather than clock times.
            get { return (DateTime)this.GetValue(ExecutionStartTimeProperty); }
            set { this.SetValue(ExecutionStartTimeProperty, value); }
        }

        /// <summary>
        /// Gets or sets DisplayName
        /// </summary>
        public string DisplayName
        {
            // When not null or empty, this text becomes the first line of every block tooltip.
            get { return (string)this.GetValue(DisplayNameProperty); }
            set { this.SetValue(DisplayNameProperty, value); }
        }

        /// <summary>
        /// _sampleStateDisplayText
        /// </summary>
        private readonly Dictionary<JobState, string> _sampleStateDisplayText = new Dictionary<JobState, string> 
        {
            { JobState.Aborted, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateAborted },
            { JobState.Created, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateCreated },
            { JobState.Deleted, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateDeleted },
            { JobState.Done, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateDone },
            { JobState.Error, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateError },
            { JobState.Parsed, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateParsed },
            { JobState.Queued, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateQueued },
            { JobState.Refused, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateRefused },
            { JobState.Running, Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_SampleStateRunning },
        };

        /// <summary>
        /// _robotActionBlockItems
        /// </summary>
        private readonly List<ActionBlockRender> _robotActionBlockItems = new List<ActionBlockRender>();

        /// <summary>
        /// _nonRobotActionBlockItems
        /// </summary>
        private readonly List<ActionBlockRender> _nonRobotActionBlockItems = new List<ActionBlockRender>();

        /// <summary>
        /// frameColorForUsingBothHeads
        /// </summary>
        private readonly SolidColorBrush frameColorForUsingBothHeads = new SolidColorBrush(Colors.Gainsboro);

        /// <summary>
        /// frameFillColorForUsingBothHeads
        /// </summary>
        private readonly SolidColorBrush frameFillColorForUsingBothHeads = new SolidColorBrush(Colors.Transparent);

        /// <summary>
        /// frameStrokeThicknessForUsingBothHeads
        /// </summary>
        private double frameStrokeThicknessForUsingBothHeads = 1;

        /// <summary>
        /// frameTopAndBottomDistanceForUsingBothHeads
        /// </summary>
        private int frameTopAndBottomDistanceForUsingBothHeads = 5;

        /// <summary>
        /// frameLeftAndRightDistanceForUsingBothHeads
        /// </summary>
        private int frameLeftAndRightDistanceForUsingBothHeads = 5;

        /// <summary>
        /// opacityNotRunning
        /// </summary>
        private double opacityNotRunning = 0.5;

        /// <summary>
        /// opacityDone
        /// </summary>
        private double opacityDone = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="BarBellSampleItem" /> class.
        /// </summary>
        public BarBellSampleItem()
        {
            // Nothing is drawn until a JobViewModel arrives as DataContext, because Render returns
            // early while no sample is stored.
            InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// Render control
        /// </summary>
        internal void Render()
        {
            // Property changes that arrive before a sample is set are ignored here. They take
            // effect later, because OnDataContextChanged calls Render again.
            if (_sample == null)
            {
                return;
            }

            // Render rebuilds everything from scratch. Without clearing the canvas and both lists,
            // blocks from the previous render would be drawn again next to the new ones.
            canvas.Children.Clear();
            _robotActionBlockItems.Clear();
            _nonRobotActionBlockItems.Clear();
            // The size is measured anew, so a smaller zoom can shrink it again.
            this.MinWidth = 0;
            this.MinHeight = 0;

            // The flags are cached in fields because CalculateActionBlockSize and StyleActionBlock
            // read them for every block.
            _usingBothHeads = _sample.IsUsingBothHeads;
            _isNewScheduler = _sample.IsNewScheduler;
            // This first call handles the left head's blocks. It starts from the zero MinWidth and
            // MinHeight set above.
            PrepareActionBlocksAndCalculateSampleSize();
            // The second call runs after the first and starts from the MinWidth and MinHeight it
            // left, so the size covers the blocks of both heads.
            PrepareActionBlocksAndCalculateSampleSize(false);

            // The frame outlines the span of both heads' blocks. It is added before
            // DrawActionBlocks, so the blocks are drawn over it.
            if (_usingBothHeads)
            {
                this.CalculateFrameSize();
                var frameSample = new Rectangle
                {
                    Width = _frameSampleWidth,
                    Height = _frameSampleHeight,
                    Stroke = this.frameColorForUsingBothHeads,
                    Fill = this.frameFillColorForUsingBothHeads,
                    StrokeThickness = this.frameStrokeThicknessForUsingBothHeads,
                };

                // The frame is only added when some block has a positive duration. This also keeps
                // GetFrameLeftMargin from calling Min on an empty sequence, which would throw. The
                // width must also exceed twice the side distance.
                if (_sample.ActionBlocks.Any(x => x.Duration > 0) &&
                    _frameSampleWidth > (2 * this.frameLeftAndRightDistanceForUsingBothHeads))
                {
                    Canvas.SetLeft(frameSample, this.GetFrameLeftMargin());
                    // With ZoomY 1, the frame top is (8 - 5) / 1 = 3, which puts 5 units above the
                    // first row at TopMargin.
                    Canvas.SetTop(frameSample, (TopMargin - this.frameTopAndBottomDistanceForUsingBothHeads) / this.ZoomY);
                    canvas.Children.Add(frameSample);
                }
            }

            this.DrawActionBlocks();
        }

        private double GetFrameLeftMargin()
        {
            // The frame starts 5 time units before the earliest block with a positive duration.
            // For example, an earliest start of 100 with ZoomX 2 gives (100 - 5) / 2 = 47.5.
            return
                (_sample.ActionBlocks
                    .Where(y => y.Duration > 0)
                    .Min(x => x.StartTime) - this.frameLeftAndRightDistanceForUsingBothHeads) / this.ZoomX;
        }

        /// <summary>
        /// CalculateFrameSize
        /// </summary>
        private void CalculateFrameSize()
        {
            if (_usingBothHeads)
            {
                // The height covers two full block heights, 5 units of padding above and below,
                // and the 4-unit gap between the heads' rows, all divided by ZoomY.
                _frameSampleHeight = ((2 * ActionBlockItem.BlockHeight_24) +
                    (2 * this.frameTopAndBottomDistanceForUsingBothHeads) + BarBellSampleItem.DistanceBetweenLeftAndRightActionBlocks) / this.ZoomY;
            }

            // The width stays 0 when no block has a positive duration, so Render then skips the
            // frame.
            _frameSampleWidth = 0;
            if (_sample.ActionBlocks.Any(y => y.Duration > 0))
            {
                // Blocks with zero or negative duration are ignored. Blocks spanning start 100 to
                // end 400 with ZoomX 2 give (400 - 100 + 10) / 2 = 155, which is 5 time units of
                // margin on each side.
                var maxTime = _sample.ActionBlocks.Where(y => y.Duration > 0).Max(x => x.EndTime);
                var minTime = _sample.ActionBlocks.Where(y => y.Duration > 0).Min(x => x.StartTime);
                _frameSampleWidth = (maxTime - minTime + (2 * this.frameLeftAndRightDistanceForUsingBothHeads)) / this.ZoomX;
                // The width is clamped so a span whose latest end lies more than 10 units before
                // its earliest start cannot give the rectangle a negative width.
                if (_frameSampleWidth < 0)
                {
                    _frameSampleWidth = 0;
                }
            }
        }

        /// <summary>
        /// PrepareActionBlocksAndCalculateSampleSize
        /// </summary>
        /// <param name="isLeft">
        /// isLeft
        /// </param>
        /// <returns>
        /// Size
        /// </returns>
        private Size PrepareActionBlocksAndCalculateSampleSize(bool isLeft = true)
        {
            // The running size starts from the control's current MinWidth and MinHeight. This lets
            // the right-head call extend what the left-head call measured.
            var minCanvasWidth = MinWidth;
            var minCanvasHeight = MinHeight;
            // The head's blocks are copied into a List so FindAll and Count can be used below.
            var actionBlocks = (isLeft ? _sample.GetLeftHeadActionBlocks() : _sample.GetRightHeadActionBlocks()).ToList();
            // This branch is the older scheduler layout. The new-scheduler layout follows it after
            // the early return.
            if (!_isNewScheduler)
            {
                // In this layout, robot blocks and InvokedActivities blocks are both placed in the
                // upper, taller row.
                foreach (ActionBlockViewModel actionBlock in actionBlocks.Where(ab => ab.Type.IsRobotActionBlock() || ab.Type == ActionBlockType.InvokedActivities))
                {
                    CalculateActionBlockSize(actionBlock, ref minCanvasWidth, ref minCanvasHeight, false);
                }

                // This is true only when this head has exactly one SampleProcessing block. In that
                // case Analysing blocks keep their own start and duration.
                bool onlyOneAction = actionBlocks.Count(ab => ab.Type == ActionBlockType.SampleProcessing) == 1;

                // FindAll returns a new list, so the in-place Reverse below does not change
                // actionBlocks.
                var nonRobotActionBlocks =
                    actionBlocks.FindAll(ab => !(ab.Type.IsRobotActionBlock()) && ab.Type != ActionBlockType.InvokedActivities);
                
                // Reversing changes the order items are added to the canvas. The head's earlier
                // non-robot blocks are added last, so they are drawn over later ones where they
                // overlap.
                nonRobotActionBlocks.Reverse();

                foreach (ActionBlockViewModel actionBlock in nonRobotActionBlocks)
                {
                    // These start as the block's own values and are only replaced by the
                    // Incubating and Analysing rules below.
                    int startTime = actionBlock.StartTime;
                    int duration = actionBlock.Duration;

                    // Seek for previous robot action block, and reset start time and duration
                    if (actionBlock.Type == ActionBlockType.Incubating)
                    {
                        // Both searches run over the whole sample's block list, not only this
                        // head's blocks. So a neighbouring robot block of either head can bound
                        // the incubation.
                        var prev = FindPreviousActionBlock(_sample, type => type.IsRobotActionBlock(), actionBlock);
                        // With a nominal wait, the search skips the leading blocks that start
                        // before the original start plus the wait, then takes the first robot
                        // block from there. For example, start 100 and wait 40 skip blocks
                        // starting before 140. This depends on the list being ordered by start
                        // time.
                        var next = actionBlock.NominalWaitTime.HasValue 
                                       ? 
                                       _sample.ActionBlocks.SkipWhile(ab => ab.StartTime < startTime + actionBlock.NominalWaitTime.Value).FirstOrDefault(ab => ab.Type.IsRobotActionBlock()) 
                                       : 
                                       FindNextActionBlock(_sample, type => type.IsRobotActionBlock(), actionBlock);
                        
                        // Without a preceding robot block, the incubation keeps its original start
                        // and duration.
                        if (prev != null)
                        {
                            startTime = prev.EndTime;
                            if (next != null)
                            {
                                // For example, the previous robot block ends at 110 and the next
                                // robot block starts at 160, so the incubation is drawn from 110
                                // with duration 50.
                                duration = next.StartTime - startTime;
                            }
                            else
                            {
                                // The duration shrinks by as much as the start moved, so the end
                                // stays put. Start 100 with duration 50, moved to 110, gives
                                // duration 40 and still ends at 150.
                                duration -= (startTime - actionBlock.StartTime);
                            }
                        }
                    }
                    else if (actionBlock.Type == ActionBlockType.Analysing && !onlyOneAction)
                    {
                        // Find returns the first ManualDelay block and the first B block of the
                        // whole sample. For example, Analysing at 200 with duration 100,
                        // ManualDelay starting at 150 and B lasting 30 becomes start 150 with
                        // duration 70.
                        var first = _sample.ActionBlocks.Find(ab => ab.Type == ActionBlockType.ManualDelay);
                        var second = _sample.ActionBlocks.Find(ab => ab.Type == ActionBlockType.B);
                        // This is the last InvokedActivities block that comes before this
                        // Analysing block in the list. The comparison is by reference, so the
                        // search stops exactly at this block.
                        var alarm = _sample.ActionBlocks.TakeWhile(ab => !(ReferenceEquals(ab, actionBlock))).LastOrDefault(ab => ab.Type == ActionBlockType.InvokedActivities);

                        // Both blocks must exist. If only one is found, the start and duration
                        // keep their original values.
                        if (first != null && second != null)
                        {
                            startTime = first.StartTime;
                            duration -= second.Duration;
                        }

                        if (alarm != null)
                        {
                            duration -= alarm.Duration;
                        }
                    }

                    // A computed start or duration of exactly 0 is treated as "not given" by
                    // CalculateActionBlockSize, which then falls back to the block's own value.
                    CalculateActionBlockSize(actionBlock, ref minCanvasWidth, ref minCanvasHeight, true, startTime, duration);
                }

                // The two calls share this control's MinWidth and MinHeight, and
                // CalculateActionBlockSize keeps the running size as the largest block extent,
                // so the size covers the blocks of both heads.
                this.MinWidth = minCanvasWidth;
                this.MinHeight = minCanvasHeight;
                return new Size(minCanvasWidth, minCanvasHeight);
            }

            // In the new-scheduler layout, InvokedActivities blocks go to the lower, thinner row
            // with the non-robot blocks, unlike the older layout above. Each block keeps its own
            // start and duration.
            foreach (ActionBlockViewModel actionBlock in actionBlocks)
            {
                if (!actionBlock.Type.IsRobotActionBlock() || actionBlock.Type == ActionBlockType.InvokedActivities)
                {
                    CalculateActionBlockSize(actionBlock, ref minCanvasWidth, ref minCanvasHeight, true);
                }
                else
                {
                    CalculateActionBlockSize(actionBlock, ref minCanvasWidth, ref minCanvasHeight, false);
                }
            }

            // Storing the running size on the control is what lets the following right-head call
            // start from it.
            this.MinWidth = minCanvasWidth;
            this.MinHeight = minCanvasHeight;

            return new Size(minCanvasWidth, minCanvasHeight);
        }

        /// <summary>
        /// DrawActionBlocks
        /// </summary>
        private void DrawActionBlocks()
        {
            // Robot blocks are added first, so where they overlap, the non-robot blocks added
            // after them are drawn on top.
            foreach (var actionBlockRender in _robotActionBlockItems)
            {
                Canvas.SetLeft(actionBlockRender.ActionBlockItem, actionBlockRender.Left);
                Canvas.SetTop(actionBlockRender.ActionBlockItem, actionBlockRender.Top);
                canvas.Children.Add(actionBlockRender.ActionBlockItem);
            }

            // Each item's position was computed in CalculateActionBlockSize. Here it is only
            // applied and the item is added to the canvas.
            foreach (var actionBlockRender in _nonRobotActionBlockItems)
            {
                Canvas.SetLeft(actionBlockRender.ActionBlockItem, actionBlockRender.Left);
                Canvas.SetTop(actionBlockRender.ActionBlockItem, actionBlockRender.Top);
                canvas.Children.Add(actionBlockRender.ActionBlockItem);
            }
        }

        /// <summary>
        /// CalculateActionBlockSize
        /// </summary>
        /// <param name="actionBlock">
        /// ActionBlock
        /// </param>
        /// <param name="minCanvasWidth">
        /// MinCanvasWidth
        /// </param>
        /// <param name="minCanvasHeight">
        /// MinCanvasHeight
        /// </param>
        /// <param name="isNonRobotActionBlock">
        /// Is Non RobotActionBlock
        /// </param>
        /// <param name="startTime">
        /// Start Time
        /// </param>
        /// <param name="duration">
        /// Duration
        /// </param>
        private void CalculateActionBlockSize(ActionBlockViewModel actionBlock, ref double minCanvasWidth, ref double minCanvasHeight, bool isNonRobotActionBlock, int startTime = 0, int duration = 0)
        {
            // A start or duration of 0 means "use the block's own value", so an adjusted value
            // that is genuinely 0 cannot be passed through.
            var actionBlockStartTime = startTime == 0 ? actionBlock.StartTime : startTime;
            var blockDuration = duration == 0 ? actionBlock.Duration : duration;
            var left = actionBlockStartTime / this.ZoomX;
            // With a single head, non-robot blocks sit in the lower, thinner row and robot blocks
            // in the upper, taller row.
            var top = (isNonRobotActionBlock ? ActionBlockItem.RowSecond_15 : ActionBlockItem.RowFirst_8) / this.ZoomY;
            var width = blockDuration / this.ZoomX;
            var height = (isNonRobotActionBlock ? ActionBlockItem.BlockHeight_10 : ActionBlockItem.BlockHeight_24) / this.ZoomY;

            // When both heads are used, a gap block of InvokedActivities type goes to the left
            // head's lower row or the right head's bottom row, depending on its head. On a single
            // head it keeps the default rows.
            if (actionBlock.IsJitterGapBlock && actionBlock.Type == ActionBlockType.InvokedActivities)
            {
                if (_usingBothHeads)
                {
                    top = (actionBlock.IsExecutedOnLeftHead ? ActionBlockItem.RowSecond_15 : ActionBlockItem.RowOverAndAlarm_43) / this.ZoomY;
                    height = (isNonRobotActionBlock ? ActionBlockItem.BlockHeight_10 : ActionBlockItem.BlockHeight_24) / this.ZoomY;
                }
            }
            else if (_usingBothHeads && actionBlock.IsExecutedOnLeftHead)
            {
                // With both heads in use, left-head blocks use the same rows as the single-head
                // layout.
                top = (isNonRobotActionBlock ? ActionBlockItem.RowSecond_15 : ActionBlockItem.RowFirst_8) / this.ZoomY;
                height = (isNonRobotActionBlock ? ActionBlockItem.BlockHeight_10 : ActionBlockItem.BlockHeight_24) / this.ZoomY;
            }
            else if (_usingBothHeads)
            {
                // With both heads in use, right-head blocks move to the lower pair of rows, below
                // the left head's.
                top = (isNonRobotActionBlock ? ActionBlockItem.RowOverAndAlarm_43 : ActionBlockItem.RowFirst_36) / this.ZoomY;
                height = (isNonRobotActionBlock ? ActionBlockItem.BlockHeight_10 : ActionBlockItem.BlockHeight_24) / this.ZoomY;
            }

            // The tooltip is built now as fixed text, so it reflects DisplayName and
            // ExecutionStartTime as they are at this render.
            var actionBlockItem = new ActionBlockItem(width, height);
            actionBlockItem.ToolTip = GetToolTip(actionBlock, false);
            StyleActionBlock(actionBlockItem, actionBlock.State, actionBlock.Type, actionBlock.IsJitterGapBlock);
            if (isNonRobotActionBlock)
            {
                // The stored Duration is the block's own duration, not the adjusted one used for
                // the width.
                _nonRobotActionBlockItems.Add(new ActionBlockRender(actionBlockItem, actionBlock.Duration, left, top));
            }
            else
            {
                _robotActionBlockItems.Add(new ActionBlockRender(actionBlockItem, actionBlock.Duration, left, top));
            }

            // The size is kept as a maximum, so it ends up as the largest extent of the blocks
            // measured. It includes 10 units of vertical padding.
            minCanvasWidth = Math.Max(minCanvasWidth, left + actionBlockItem.ItemWidth);
            minCanvasHeight = Math.Max(minCanvasHeight, top + (2 * this.frameTopAndBottomDistanceForUsingBothHeads) + actionBlockItem.ItemHeight);
        }

        /// <summary>
        /// GetToolTip
        /// </summary>
        /// <param name="actionBlock">
        /// ActionBlock
        /// </param>
        /// <param name="isRobotBlock">
        /// Is Robot Block
        /// </param>
        /// <returns>
        /// ToolTip
        /// </returns>
        private string GetToolTip(ActionBlockViewModel actionBlock, bool isRobotBlock = true)
        {
            // Times are the job's start plus the block's offset in seconds. Job start 600, block
            // start 30 and duration 45 give 630 and 675.
            string start = (actionBlock.AssociatedJob.StartTime + actionBlock.StartTime).GetTimeFromSeconds();
            string end = (actionBlock.AssociatedJob.StartTime + actionBlock.StartTime + actionBlock.Duration).GetTimeFromSeconds();
            // Once ExecutionStartTime is set, the same offsets are added to it, so the tooltip
            // shows clock times instead of elapsed times.
            if (ExecutionStartTime > DateTime.MinValue)
            {
                start = ExecutionStartTime.AddSeconds(actionBlock.AssociatedJob.StartTime + actionBlock.StartTime).FormatTime();
                end =
                    ExecutionStartTime.AddSeconds(actionBlock.AssociatedJob.StartTime + actionBlock.StartTime + actionBlock.Duration)
                        .FormatTime();
            }

            var builder = new StringBuilder();
            // Lines are joined with Environment.NewLine, and every line, including the last, ends
            // with one.
            if (!string.IsNullOrEmpty(DisplayName))
            {
                builder.Append(DisplayName).Append(Environment.NewLine);
            }

            if (_sample.IsNewScheduler)
            {
                builder.Append("RobotArm: ").Append(actionBlock.ExecutingHead).Append(Environment.NewLine);
            }

            // Gap blocks get no description line. GetDescription returns an empty string for
            // unlisted types, which still leaves an empty line.
            if (!actionBlock.IsJitterGapBlock)
            {
                builder.Append(GetDescription(actionBlock.Type)).Append(Environment.NewLine);
            }

            builder.Append("Start: ").Append(start).Append(Environment.NewLine);
            builder.Append("End: ").Append(end).Append(Environment.NewLine);
            // For Incubating blocks, the nominal wait, or the raw duration when none is set, is
            // shown as a plain number without FormatSeconds.
            if (actionBlock.Type.Equals(ActionBlockType.Incubating))
            {
                builder.Append("Duration: ").Append(actionBlock.NominalWaitTime ?? actionBlock.Duration).Append(Environment.NewLine);
            }
            else
            {
                builder.Append("Duration: ").Append(actionBlock.Duration.FormatSeconds()).Append(Environment.NewLine);
            }

            builder.Append("State: ").Append(actionBlock.State).Append(Environment.NewLine);
            // Only new-scheduler jobs get the Guid, Type and isRobotBlock lines.
            if (_sample.IsNewScheduler)
            {
                builder.Append("Guid: ").Append(actionBlock.GuidId).Append(Environment.NewLine);
                if (actionBlock.IsJitterGapBlock)
                {
                    builder.Append("Type: ").Append("Waiting for resource").Append(Environment.NewLine);
                }
                else if (actionBlock.Type == ActionBlockType.InvokedActivities)
                {
                    builder.Append("Type: ").Append("Invoke").Append(Environment.NewLine);
                }
                else
                {
                    builder.Append("Type: ").Append(actionBlock.Type).Append(Environment.NewLine);
                }

                builder.Append("isRobotBlock: ").Append(isRobotBlock).Append(Environment.NewLine);
            }

            return builder.ToString();
        }

        /// <summary>
        /// StyleActionBlock
        /// </summary>
        /// <param name="actionBlockItem">
        /// ActionBlockItem
        /// </param>
        /// <param name="state">
        /// State
        /// </param>
        /// <param name="type">
        /// ActionBlockType
        /// </param>
        /// <param name="isGap">
        /// Is Gap
        /// </param>
        private void StyleActionBlock(ActionBlockItem actionBlockItem, ActionBlockState state, ActionBlockType type, bool isGap)
        {
            // The base colour comes from the block type. The job-state override below applies to
            // every block of a failed job.
            var color = OverlappingChartControl.GetActionBlockColor(type);

            // Using Job color if it's a failed sample
            if (_sample.State == JobState.Aborted || _sample.State == JobState.Error || _sample.State == JobState.Refused
                || _sample.State == JobState.Deleted)
            {
                color = OverlappingChartControl.SampleColors[_sample.State];
            }

            // Blocks that are neither Done nor Running are drawn at half opacity.
            var opacity = this.opacityDone;
            if (state != ActionBlockState.Done && state != ActionBlockState.Running)
            {
                opacity = this.opacityNotRunning;
            }

            // The older scheduler ignores block state and draws every non-gap block fully opaque.
            if (!_isNewScheduler)
            {
                opacity = this.opacityDone;
            }

            // Gap blocks get a grey fill with a border in the block colour and always half
            // opacity, whatever the scheduler or state.
            if (isGap)
            {
                var gapFill = new SolidColorBrush(Colors.Gainsboro);
                var gapStroke = new SolidColorBrush(color);
                actionBlockItem.Background = gapFill;
                actionBlockItem.BorderBrush = gapStroke;
                actionBlockItem.Opacity = this.opacityNotRunning;

                return;
            }

            Brush brush;
            SolidColorBrush stroke;
            // InvokedActivities blocks use the pattern brush from resources with a solid border.
            // FindResource throws if "LinePatternBrush" is missing.
            if (type == ActionBlockType.InvokedActivities)
            {
                brush = (Brush)this.FindResource("LinePatternBrush");
                stroke = new SolidColorBrush(color);
            }
            else
            {
                // An alpha of 160 out of 255 makes the fill about 63 percent opaque. The same
                // brush is reused as the border.
                brush = new SolidColorBrush(Color.FromArgb(160, color.R, color.G, color.B));
                stroke = (SolidColorBrush)brush;
            }

            actionBlockItem.Background = brush;
            actionBlockItem.BorderBrush = stroke;
            actionBlockItem.Opacity = opacity;
        }

        /// <summary>
        /// GetDescription
        /// </summary>
        /// <param name="type">
        /// Type
        /// </param>
        /// <returns>
        /// Description
        /// </returns>
        private string GetDescription(ActionBlockType type)
        {
            // Six types share the robot-busy text. Any type not listed returns an empty string.
            switch (type)
            {
                case ActionBlockType.A:
                case ActionBlockType.B:
                case ActionBlockType.ManualDelay:
                case ActionBlockType.SampleProcessing:
                case ActionBlockType.Handover:
                case ActionBlockType.StackerRetrieval:
                    return Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_RobotBusy;
                case ActionBlockType.Incubating:
                    return Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_Incubating;
                case ActionBlockType.Analysing:
                    return Palplus.Resources.ControlsResources.StatusMonitor_Overlapping_Analyzing;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// OnDataContextChanged
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event
        /// </param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a non-null JobViewModel replaces the sample. Any other value leaves the
            // previous sample and its drawing in place.
            var sample = e.NewValue as JobViewModel;
            if (sample != null)
            {
                _sample = sample;
                this.Render();
            }
        }

        /// <summary>
        /// Find last action blocks executed prior to this action
        /// </summary>
        /// <param name="job">
        /// Job
        /// </param>
        /// <param name="match">
        /// Match
        /// </param>
        /// <param name="actionBlock">
        /// ActionBlock
        /// </param>
        /// <returns>
        /// ActionBlock
        /// </returns>
        public ActionBlockViewModel FindPreviousActionBlock(JobViewModel job, Predicate<ActionBlockType> match, ActionBlockViewModel actionBlock)
        {
            // The search walks backwards from the block just before this one and returns the
            // nearest match. It returns null when the block is first or not in the list, since
            // IndexOf then gives 0 or -1.
            int index = job.ActionBlocks.IndexOf(actionBlock);

            if (index <= 0)
            {
                return null;
            }

            for (int i = index - 1; i >= 0; i--)
            {
                if (match(job.ActionBlocks[i].Type))
                {
                    return job.ActionBlocks[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Find next robot action blocks behind this action
        /// </summary>
        /// <param name="job">
        /// Job
        /// </param>
        /// <param name="match">
        /// Match
        /// </param>
        /// <param name="actionBlock">
        /// ActionBlock
        /// </param>
        /// <returns>
        /// ActionBlock
        /// </returns>
        public ActionBlockViewModel FindNextActionBlock(JobViewModel job, Predicate<ActionBlockType> match, ActionBlockViewModel actionBlock)
        {
            // The search walks forwards and returns the nearest match after the block. If the
            // block is not in the list, IndexOf gives -1 and the search starts at the first
            // element.
            int index = job.ActionBlocks.IndexOf(actionBlock);

            if (index >= job.ActionBlocks.Count - 1)
            {
                return null;
            }

            for (int i = index + 1; i < job.ActionBlocks.Count; i++)
            {
                if (match(job.ActionBlocks[i].Type))
                {
                    return job.ActionBlocks[i];
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Represents a action block to be rendered
    /// </summary>
    public class ActionBlockRender
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionBlockRender" /> class.
        /// </summary>
        /// <param name="actionBlockItem">
        /// ActionBlockItem
        /// </param>
        /// <param name="duration">
        /// Duration
        /// </param>
        /// <param name="left">
        /// Left
        /// </param>
        /// <param name="top">
        /// Top
        /// </param>
        public ActionBlockRender(ActionBlockItem actionBlockItem, int duration, double left, double top)
        {
            // This pairs a created item with the canvas position computed for it, so drawing can
            // happen after all blocks of both heads have been measured.
            ActionBlockItem = actionBlockItem;
            Left = left;
            Top = top;
            Duration = duration;
        }

        /// <summary>
        /// Gets or sets Left
        /// </summary>
        public double Left { get; set; }

        /// <summary>
        /// Gets or sets Top
        /// </summary>
        public double Top { get; set; }

        /// <summary>
        /// Gets or sets Duration
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Gets or sets ActionBlockItem
        /// </summary>
        public ActionBlockItem ActionBlockItem { get; set; }
    }
}
