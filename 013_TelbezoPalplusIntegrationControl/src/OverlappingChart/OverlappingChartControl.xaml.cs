/*
 * Draws a scheduling chart: one BarBellSampleItem per job is stacked row by row on a canvas, a
 * time axis with minute ticks and hour labels runs above it, and a dashed line marks the elapsed
 * time. Changes to the job collection, each job's properties, the zoom values, the execution
 * times, the view model's "Schedule" property and the control size all lead to UpdateView.
 * UpdateView queues a fit step and then a full Render on the dispatcher; Render clears everything
 * and draws the timeline, the samples and the clock line. The zoom properties hold slider values,
 * which LogScaleToZoomFactorConverter turns into the zoomX/zoomY fields that divide time values
 * into pixels. Event handlers are attached on Loaded and removed on Unloaded, and the isFitting
 * flag separates zoom changes made by fitting from zoom changes made by the user.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using Telbezo.Palplus.Integration.Controls.Infrastructure;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    /// <summary>
    /// Interaction logic for OverlappingChartControl.xaml
    /// </summary>
    public partial class OverlappingChartControl : UserControl
    {
        /// <summary>
        /// Pixel x of time zero on both the canvas and the time axis; each job's left edge, the
        /// start label and the first axis tick are measured from here.
        /// </summary>
        public const int LeftMargin = 50;
        /// <summary>
        /// Y position of the first sample row; FitIntoView also subtracts it from the height
        /// available for rows.
        /// </summary>
        public const int TopMargin = 14;
        /// <summary>
        /// Vertical gap in pixels between one sample row and the next.
        /// </summary>
        public const int DistanceBetweenSamples = 2;
        /// <summary>
        /// Default slider value for both zoom properties; the constructor passes it through
        /// LogScaleToZoomFactorConverter to get the initial zoomX and zoomY factors.
        /// </summary>
        public const double ZoomDefaultValue = 0.3;

        /// <summary>
        /// Converted horizontal factor: time values are divided by it to get pixels, so one minute
        /// is 60/zoomX pixels wide (zoomX 2 gives 30 px per minute).
        /// </summary>
        private double zoomX;
        /// <summary>
        /// Converted vertical factor, handed to each new bar when it is created.
        /// </summary>
        private double zoomY;
        /// <summary>
        /// Set once by Dispose(bool); later calls see it and return at once.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Dashed elapsed-time line currently on the canvas, kept so DrawClockLine can remove it
        /// before drawing a new one.
        /// </summary>
        private Line timeline;
        /// <summary>
        /// Elapsed-time label drawn next to the clock line, removed and recreated together with it.
        /// </summary>
        private TextBlock executionTime;
        /// <summary>
        /// Copied from the first job in DrawSamples; FitIntoView uses it to pick 84 instead of 50
        /// pixels per row.
        /// </summary>
        private bool _usingBothHeads;
        /// <summary>
        /// True only while FitIntoView writes ZoomX or ZoomY, so the zoom callbacks can tell a fit
        /// from a user change and leave the fit toggle checked.
        /// </summary>
        private bool isFitting;

        /// <summary>
        /// Maps job Id to its bar; DrawSample fills it, ClearCanvas empties it and UpdateSample
        /// uses it to skip jobs that are not drawn. For duplicate Ids only the first bar is kept
        /// here.
        /// </summary>
        private Dictionary<string, BarBellSampleItem> sampleItems = new Dictionary<string, BarBellSampleItem>();
        /// <summary>
        /// Start-time label, tick and grid line from the last DrawTimeline, kept so they can be
        /// removed before redrawing.
        /// </summary>
        private TimeUiElement executionStartTime = new TimeUiElement();
        /// <summary>
        /// End-time label, tick and grid line from the last DrawTimeline, kept so they can be
        /// removed before redrawing.
        /// </summary>
        private TimeUiElement executionEndTime = new TimeUiElement();
        /// <summary>
        /// Minute and hour labels added to the time axis by DrawTimeline, so a later DrawTimeline
        /// can remove them.
        /// </summary>
        private readonly List<TextBlock> _currentTextBlockTimes = new List<TextBlock>();
        /// <summary>
        /// Full-height grid lines added to the canvas by DrawTimeline, so a later DrawTimeline can
        /// remove them.
        /// </summary>
        private readonly List<Line> _currentGridLines = new List<Line>();

        #region Dependency properties

        /// <summary>
        /// Sources from which the chart will display source jobs
        /// </summary>
        public static readonly DependencyProperty ScheduledJobsProperty =
            DependencyProperty.Register("ScheduledJobs", typeof (ObservableCollection<JobViewModel>),
                typeof (OverlappingChartControl),
                new FrameworkPropertyMetadata(new ObservableCollection<JobViewModel>(), OnScheduledJobsPropertyChanged));

        /// <summary>
        /// Gets or sets the scheduled jobs.
        /// </summary>
        /// <value>
        /// The scheduled jobs.
        /// </value>
        public ObservableCollection<JobViewModel> ScheduledJobs
        {
            // Returns the collection whose CollectionChanged and per-job PropertyChanged events
            // are subscribed in OnScheduledJobsPropertyChanged.
            get { return (ObservableCollection<JobViewModel>)GetValue(ScheduledJobsProperty); }
            set
            {
                // Assigning the same instance again is skipped here, so no resubscription happens;
                // bindings and XAML set the dependency property directly and do not pass through
                // this setter.
                if (ReferenceEquals(ScheduledJobs, value))
                    return;
                SetValue(ScheduledJobsProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the zoom x 
        /// </summary>
        /// <value>
        /// The zoom factor.
        /// </value>
        public double ZoomX
        {
            get { return (Double)GetValue(ZoomXProperty); }
            set
            {
                // Differences below 1e-7 are ignored, so tiny floating-point changes do not fire
                // OnZoomXFactorChanged and redraw the chart.
                if (Math.Abs(ZoomX - value) > 0.0000001)
                    SetValue(ZoomXProperty, value);
            }
        }
        /// <summary>
        /// Holds the slider value, not the factor; OnZoomXFactorChanged converts it into zoomX and
        /// redraws.
        /// </summary>
        public static readonly DependencyProperty ZoomXProperty =
            DependencyProperty.Register("ZoomX", typeof (double), typeof (OverlappingChartControl),
                new FrameworkPropertyMetadata(ZoomDefaultValue, OnZoomXFactorChanged));

        /// <summary>
        /// Gets or sets the zoom y 
        /// </summary>
        /// <value>
        /// The zoom factor.
        /// </value>
        public double ZoomY
        {
            get { return (Double)GetValue(ZoomYProperty); }
            set
            {
                // Same tolerance as ZoomX: changes below 1e-7 do not reach OnZoomFactorChanged.
                if (Math.Abs(ZoomY - value) > 0.0000001)
                    SetValue(ZoomYProperty, value);
            }
        }
        /// <summary>
        /// Holds the vertical slider value; OnZoomFactorChanged converts it into zoomY and redraws.
        /// </summary>
        public static readonly DependencyProperty ZoomYProperty =
            DependencyProperty.Register("ZoomY", typeof (double), typeof (OverlappingChartControl),
                new FrameworkPropertyMetadata(ZoomDefaultValue, OnZoomFactorChanged));


        /// <summary>
        /// Its default DateTime.Now is read once, when the type is initialized, and its change
        /// callback does nothing.
        /// </summary>
        private static readonly DependencyProperty SystemTimeProperty =
            DependencyProperty.Register("SystemTime", typeof (DateTime), typeof (OverlappingChartControl),
                new FrameworkPropertyMetadata(DateTime.Now, OnSystemTimePropertyChanged));

        /// <summary>
        /// Contains the execution start time
        /// </summary>
        public static readonly DependencyProperty ExecutionStartTimeProperty =
            DependencyProperty.Register("ExecutionStartTime", typeof (DateTime), typeof (OverlappingChartControl),
                new FrameworkPropertyMetadata(DateTime.MinValue, OnExecutionStartTimeChanged));

        /// <summary>
        /// Contains the execution end time
        /// </summary>
        public static readonly DependencyProperty ExecutionEndTimeProperty =
            DependencyProperty.Register("ExecutionEndTime", typeof (DateTime), typeof (OverlappingChartControl),
                new FrameworkPropertyMetadata(DateTime.MinValue, OnExecutionEndTimeChanged));

        /// <summary>
        /// Contains the elapsed seconds
        /// </summary>
        public static readonly DependencyProperty ElapsedTimeProperty =
            DependencyProperty.Register("ElapsedTime", typeof (double), typeof (OverlappingChartControl),
                new FrameworkPropertyMetadata(0.0, OnElapsedTimePropertyChanged));

        /// <summary>
        /// Gets or sets the execution start time.
        /// </summary>
        /// <value>
        /// The execution start time.
        /// </value>
        public DateTime ExecutionStartTime
        {
            get { return (DateTime)GetValue(ExecutionStartTimeProperty); }
            set
            {
                // DateTime.MinValue counts as "not set": DrawTimeline then draws no start label
                // and uses a seconds offset of 0.
                if (value == ExecutionStartTime)
                    return;
                // Fires OnExecutionStartTimeChanged, which queues a full redraw.
                SetValue(ExecutionStartTimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the execution end time.
        /// </summary>
        /// <value>
        /// The execution end time.
        /// </value>
        public DateTime ExecutionEndTime
        {
            get { return (DateTime)GetValue(ExecutionEndTimeProperty); }
            set
            {
                // An unchanged value is skipped, so no redraw is queued.
                if (value == ExecutionEndTime)
                    return;
                // Fires OnExecutionEndTimeChanged, which queues a full redraw; MinValue means no
                // end label is drawn.
                SetValue(ExecutionEndTimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the system time.
        /// </summary>
        /// <value>
        /// The system time.
        /// </value>
        public DateTime SystemTime
        {
            get { return (DateTime)GetValue(SystemTimeProperty); }
            set { SetValue(SystemTimeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the elapsed time.
        /// </summary>
        /// <value>
        /// The elapsed time.
        /// </value>
        public double ElapsedTime
        {
            // Elapsed seconds since the execution started; the clock line is drawn at LeftMargin
            // plus this value divided by zoomX.
            get { return (double)GetValue(ElapsedTimeProperty); }
            set { SetValue(ElapsedTimeProperty, value); }
        }

        /// <summary>
        /// Occurs when [execution end time changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnExecutionEndTimeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // Callbacks are registered for this type only, so a failed cast just ends the handler.
            OverlappingChartControl c = sender as OverlappingChartControl;
            if (c == null)
                return;

            // A new end time moves the end label, so the whole chart is redrawn.
            c.UpdateView();
        }

        /// <summary>
        /// Occurs when [system time property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnSystemTimePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// Handles a change of the <see cref="ZoomY" /> dependency property.
        /// </summary>
        /// <param name="sender">The object (instance of <see cref="OverlappingChartControl" />) on which the event is registered.</param>
        /// <param name="args">The event arguments.</param>
        private static void OnZoomFactorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // Handles ZoomY; the structure matches OnZoomXFactorChanged.
            OverlappingChartControl overlappingChartControl = sender as OverlappingChartControl;
            if (overlappingChartControl == null)
                return;

            // A zoom change by the user while fit is on unchecks the toggle. During FitIntoView
            // isFitting is set, so its own zoom writes keep the toggle checked. A null IsChecked
            // is left alone.
            if (!overlappingChartControl.isFitting && overlappingChartControl.toggleButtonFitIntoView.IsChecked.HasValue)
            {
                if (overlappingChartControl.toggleButtonFitIntoView.IsChecked.Value)
                {
                    overlappingChartControl.toggleButtonFitIntoView.IsChecked = false;
                }
            }
            // Turns the new slider value into the divisor stored in zoomY; the value goes through
            // ToString and double.Parse, both using the current culture.
            overlappingChartControl.zoomY =
                LogScaleToZoomFactorConverter.Convert(double.Parse(args.NewValue.ToString()));

            // Bars take zoomY only when they are created, so a full redraw is needed to apply it.
            overlappingChartControl.UpdateView();
        }

        /// <summary>
        /// Handles a change of the <see cref="ExecutionStartTime"/> dependency property.
        /// </summary>
        /// <param name="sender">The object (instance of <see cref="OverlappingChartControl" />) on which the event is registered.</param>
        /// <param name="args">The event arguments.</param>
        private static void OnExecutionStartTimeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            OverlappingChartControl c = sender as OverlappingChartControl;
            if (c == null)
                return;

            // A new start time moves the start label and the minute positions of the axis, so the
            // whole chart is redrawn.
            c.UpdateView();
        }

        /// <summary>
        /// Called when the control is loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnOverlappingChartControlLoaded(object sender, RoutedEventArgs e)
        {
            // Subscribing on Loaded and unsubscribing on Unloaded keeps each handler attached once
            // per load cycle, even when the control is loaded again.
            this.SizeChanged += OnControlSizeChanged;
            this.DataContextChanged += OnDataContextChanged;
            // Covers the DataContext that is already set at load time; later replacements go
            // through OnDataContextChanged.
            if (DataContext is INotifyPropertyChanged viewModel)
                viewModel.PropertyChanged += OnViewModelPropertyChanged;
            // Keeps the time axis scrolled along with the chart.
            scrollViewer.ScrollChanged += OnScrollChanged;
        }

        /// <summary>
        /// Mirrors OnOverlappingChartControlLoaded handler by handler, so the control holds no
        /// subscriptions on the view model or on itself while unloaded.
        /// </summary>
        private void OnOverlappingChartControlUnloaded(object sender, RoutedEventArgs e)
        {
            this.SizeChanged -= OnControlSizeChanged;
            this.DataContextChanged -= OnDataContextChanged;
            if (DataContext is INotifyPropertyChanged viewModel)
                viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            scrollViewer.ScrollChanged -= OnScrollChanged;
        }


        /// <summary>
        /// Occurs when [scheduled jobs property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnScheduledJobsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // Moves the collection and per-job handlers from the old collection to the new one. It
            // queues no redraw itself; the chart is redrawn on the next collection change or other
            // trigger.
            OverlappingChartControl oc = sender as OverlappingChartControl;
            if (oc == null)
                return;
            
            var oldJobs = args.OldValue as ObservableCollection<JobViewModel>;
            if (oldJobs != null)
            {
                oldJobs.CollectionChanged -= oc.OnScheduledJobsCollectionChanged;
                foreach (var oldJob in oldJobs)
                    oldJob.PropertyChanged -= oc.OnScheduledJobPropertyChanged;
            }

            // With no new collection the control stays unsubscribed.
            if (args.NewValue == null)
                return;

            if (oc.ScheduledJobs == null)
                return;
            
            // Handlers move from the old collection and its jobs to the new collection and its jobs.
            oc.ScheduledJobs.CollectionChanged += oc.OnScheduledJobsCollectionChanged;
            foreach (var job in oc.ScheduledJobs)
                job.PropertyChanged += oc.OnScheduledJobPropertyChanged;
        }

        /// <summary>
        /// Called when [scheduled jobs collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void OnScheduledJobsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Remove keep the per-job subscriptions in step with the collection; Reset,
            // Replace and Move change no subscriptions but still cause a redraw.
            if(e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (JobViewModel newItem in e.NewItems)
                {
                    newItem.PropertyChanged += OnScheduledJobPropertyChanged;
                }
                
            } else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (JobViewModel oldItem in e.OldItems)
                {
                    oldItem.PropertyChanged -= OnScheduledJobPropertyChanged;
                }
            }

            // Any change to the collection rebuilds the whole chart, because the row positions
            // depend on the order of the jobs.
            UpdateView();
        }

        /// <summary>
        /// Called when [scheduled job property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnScheduledJobPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to one job only re-renders that job's bar instead of rebuilding the chart.
            var scheduledJob = sender as JobViewModel;
            if (scheduledJob == null)
                return;

            UpdateSample(scheduledJob);
        }

        /// <summary>
        /// Handles a change of the <see cref="ZoomX" /> dependency property.
        /// </summary>
        /// <param name="sender">The object (instance of <see cref="OverlappingChartControl" />) on which the event is registered.</param>
        /// <param name="args">The event arguments.</param>
        [SuppressMessage("GlobalSuppressionsCategory", "Squid:S1172:UnusedMethodParameters", Justification = "No senseful implementation possible. Events signature conform.")]
        private static void OnZoomXFactorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            
            // Handles ZoomX: unchecks the fit toggle on a user zoom, stores the converted factor
            // in zoomX and queues a redraw, as OnZoomFactorChanged does for ZoomY.
            OverlappingChartControl overlappingChartControl = sender as OverlappingChartControl;
            if (overlappingChartControl == null)
                return;

            // isFitting is true only while FitIntoView sets the zoom, so only a user zoom turns
            // fit mode off.
            if (!overlappingChartControl.isFitting && overlappingChartControl.toggleButtonFitIntoView.IsChecked.HasValue)
            {
                if (overlappingChartControl.toggleButtonFitIntoView.IsChecked.Value)
                {
                    overlappingChartControl.toggleButtonFitIntoView.IsChecked = false;
                }
            }
            // For example, if the converter returns 2, one minute becomes 30 pixels on both the
            // axis and the bars after the redraw.
            overlappingChartControl.zoomX =
                LogScaleToZoomFactorConverter.Convert(double.Parse(args.NewValue.ToString()));

            overlappingChartControl.UpdateView();
        }

        [SuppressMessage("GlobalSuppressionsCategory", "Squid:S1172:UnusedMethodParameters", Justification = "No senseful implementation possible. Events signature conform.")]
        private static void OnElapsedTimePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // Moves only the clock line, synchronously and without a full redraw; a value of 0 or
            // less leaves the current line where it is.
            OverlappingChartControl ctrl = (OverlappingChartControl)sender;
            if (ctrl != null && ctrl.ElapsedTime > 0)
            {
                ctrl.DrawClockLine();
            }
        }
        #region Dependency Properties

        /// <summary>
        /// The X slider's Maximum is raised by FitIntoView only when the fitted value is above
        /// this, and it is never lowered.
        /// </summary>
        public const double DefaultXSliderValue = 8.0d;
        /// <summary>
        /// Same rule as DefaultXSliderValue, for the Y slider's Maximum.
        /// </summary>
        public const double DefaultYSliderValue = 6.0d;

        /// <summary>
        /// Contains the zoom display text information.
        /// </summary>
        public static readonly DependencyProperty SampleItemDisplayInfoProperty =
            DependencyProperty.Register("SampleItemDisplayInfo", typeof(ObservableCollection<SampleItemDisplayInfo>), typeof(OverlappingChartControl),
                new FrameworkPropertyMetadata(null, OnSampleItemDisplayInfoPropertyChanged));

        /// <summary>
        /// Gets or sets the sample item display information.
        /// </summary>
        /// <value>
        /// The sample item display information.
        /// </value>
        public ObservableCollection<SampleItemDisplayInfo> SampleItemDisplayInfo
        {
            // Looked up by DrawSample when a new bar is created, to replace the default "Sample
            // {Id}" text.
            get =>
                (ObservableCollection<SampleItemDisplayInfo>)GetValue(SampleItemDisplayInfoProperty);
            set => SetValue(SampleItemDisplayInfoProperty, value);
        }

        #endregion
        /// <summary>
        /// Does nothing, so new display texts show up only on bars created after the next full
        /// Render.
        /// </summary>
        private static void OnSampleItemDisplayInfoPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            
        }
        #endregion

        /// <summary>
        /// Represents the 5 different colors used for the Action blocks
        /// </summary>
        public static Dictionary<ActionBlockType, Color> ActionBlockColors = new Dictionary<ActionBlockType, Color>
        {
            {ActionBlockType.Load, Colors.CornflowerBlue},
            {ActionBlockType.Separate, Colors.Crimson},
            {ActionBlockType.Homogenise, Colors.Gold},
            {ActionBlockType.Aliquot, Colors.LightSeaGreen},
            {ActionBlockType.Archive, Colors.DarkOrange},
            {ActionBlockType.Clean,  Color.FromArgb(0x90,0xD3, 0xD3, 0xD3)},
            {ActionBlockType.Unload, Colors.DarkGreen},
            {ActionBlockType.WaitBeforeNextAction,Colors.LightGreen },
            {ActionBlockType.WaitBetweenHeads, Colors.SeaGreen }
        };

        /// <summary>
        /// Contains additional color information for more Action blocks
        /// </summary>
        public static IEnumerable<Color> ActionBlockColorsDynamic = new List<Color>
        {
            Colors.BlueViolet, Colors.Chocolate, Colors.HotPink, Colors.DarkTurquoise, Colors.MidnightBlue
        };

#pragma warning disable S1186 // Methods should not be empty
        /// <summary>
        /// Sets up the control and its zoom fields; everything else happens on Loaded.
        /// </summary>
        public OverlappingChartControl()
        {
            InitializeComponent();
            // Property-changed callbacks do not run for default values, so the fields are set
            // directly from the same default the zoom properties use.
            zoomX = LogScaleToZoomFactorConverter.Convert(ZoomDefaultValue);
            zoomY = LogScaleToZoomFactorConverter.Convert(ZoomDefaultValue);
            // Event subscriptions wait for Loaded and are removed on Unloaded, keeping them
            // paired.
            Loaded += OnOverlappingChartControlLoaded;
            Unloaded += OnOverlappingChartControlUnloaded;
        }
#pragma warning restore S1186 // Methods should not be empty

        /// <summary>
        /// Fill color by job state: Aborted, Error, Refused and Deleted share RGB 240 grey, the
        /// other five states RGB 211.
        /// </summary>
        public static Dictionary<JobState, Color> SampleColors = new Dictionary<JobState, Color>
        {
            {JobState.Aborted, Color.FromRgb(240, 240, 240)},
            {JobState.Error, Color.FromRgb(240, 240, 240)},
            {JobState.Refused,Color.FromRgb(240, 240, 240)},
            {JobState.Deleted, Color.FromRgb(240, 240, 240)},
            {JobState.Created, Color.FromRgb(211, 211, 211)},
            {JobState.Queued, Color.FromRgb(211, 211, 211)},
            {JobState.Parsed, Color.FromRgb(211, 211, 211)},
            {JobState.Running, Color.FromRgb(211, 211, 211)},
            {JobState.Done, Color.FromRgb(211, 211, 211)}
        };

        /// <summary>
        /// Destructor
        /// </summary>
        ~OverlappingChartControl()
        {
            // Runs on finalization; Dispose(false) only sets the disposed flag.
            Dispose(false);
        }

        /// <summary>
        /// Removes Time label and grid line based on given object from the control
        /// </summary>
        /// <param name="timeUiElement"></param>
        private void RemoveTimeLabel(TimeUiElement timeUiElement)
        {
            // Nothing has been drawn for this label yet, so there is nothing to remove.
            if (timeUiElement == null)
                return;

            // The tick and text sit on the time axis while the grid line sits on the chart canvas,
            // so each is removed from its own panel.
            timeAxis.Children.Remove(timeUiElement.Sweep);
            timeAxis.Children.Remove(timeUiElement.TimeLabel);
            canvas.Children.Remove(timeUiElement.GridLine);
        }

        /// <summary>
        /// Remove TextBlock Times from the control
        /// </summary>
        private void RemoveTextBlockTimes(List<TextBlock> currentTextBlockTimes)
        {
            // Removes the labels from the axis but keeps them in the list; ClearCanvas empties the
            // list.
            foreach (var textBlock in currentTextBlockTimes)
            {
                timeAxis.Children.Remove(textBlock);
            }
        }

        /// <summary>
        /// Remove the grid lines from the control
        /// </summary>
        private void RemoveGridLines(List<Line> currentGridLines)
        {
            // Removes the lines from the canvas but keeps them in the list; ClearCanvas empties
            // the list.
            foreach (var line in currentGridLines)
            {
                canvas.Children.Remove(line);
            }
        }

        /// <summary>
        /// Clears the canvas
        /// </summary>
        private void ClearCanvas()
        {
            // Empties both panels and the tracking collections so Render starts from nothing; this
            // is why DrawSample creates a new bar for every job afterwards.
            canvas.Children.Clear();
            timeAxis.Children.Clear();
            sampleItems.Clear();

            _currentTextBlockTimes.Clear();
            _currentGridLines.Clear();
        }

        /// <summary>
        /// Clears the sample on the canvas and removes it from the sampleItems dictionary
        /// </summary>
        /// <param name="job"></param>
        private void ClearSample(JobViewModel job)
        {
            // The dictionary indexer throws KeyNotFoundException when no bar was recorded for this
            // job Id.
            canvas.Children.Remove(sampleItems[job.Id]);
            sampleItems.Remove(job.Id);
        }

        /// <summary>
        /// Clears the OverlappingChartControl by re-rendering it
        /// </summary>
        public void Clear()
        {
            // Does not empty the chart; it queues the same fit-and-render step as any other
            // change.
            UpdateView();
        }

        /// <summary>
        /// Queues the fit and render step on the canvas dispatcher, so it runs on the UI thread
        /// after the current work; several calls in a row each queue a full redraw.
        /// </summary>
        private void UpdateView()
        {
            Action action = () =>
            {
                // Fit toggle checked: FitIntoView(false) sets both zoom values so the schedule
                // fills the view. Unchecked or null: only the slider maximums are updated.
                if (toggleButtonFitIntoView.IsChecked.HasValue)
                {
                    if (toggleButtonFitIntoView.IsChecked.Value)
                    {
                        FitIntoView(false);
                    }
                    else
                    {
                        //Use maximum value that can be shown in slider
                        FitIntoView(true);
                    }
                }
                else
                {
                    FitIntoView(true);
                }
                // Runs after fitting so it uses the updated zoom fields. A zoom value changed by
                // the fit also queues another UpdateView through the zoom callbacks.
                Render();
            };
#pragma warning disable S2668 // Using Dispatcher directly may be thread-unsafe
            // BeginInvoke returns at once; the chart is redrawn later, not before this method
            // returns.
            canvas.Dispatcher.BeginInvoke(action);
#pragma warning restore S2668 // Using Dispatcher directly may be thread-unsafe
        }

        /// <summary>
        /// Renders the chart
        /// </summary>
        private void Render()
        {
            // ClearCanvas must come first, since every Draw method adds new elements.
            ClearCanvas();
            // The timeline reads canvas.Width, which is still the value set by the previous
            // DrawSamples.
            DrawTimeline();
            // Sets canvas.Width and canvas.Height from the rows it draws.
            DrawSamples();
            // Drawn last so it sits above the bars and its length uses the canvas height that
            // DrawSamples has just set.
            DrawClockLine();
        }

        /// <summary>
        /// Re-renders one job's bar on the UI thread.
        /// </summary>
        private void UpdateSample(JobViewModel job)
        {
            Action action = () =>
            {
                BarBellSampleItem newSampleItem;
                // Jobs without a bar, for example before the first Render, are ignored.
                if(!sampleItems.TryGetValue(job.Id, out newSampleItem))
                    return;

                // DrawSample finds an existing bar by its DataContext and only re-renders it where
                // it is, so these coordinates are used only when no bar is bound to this job.
                var top = Canvas.GetTop(newSampleItem) + newSampleItem.Height + 2;
                var left = Canvas.GetLeft(newSampleItem);
                DrawSample(job, top, left);
            };
#pragma warning disable S2668 // Using Dispatcher directly may be thread-unsafe
            canvas.Dispatcher.BeginInvoke(action);
#pragma warning restore S2668 // Using Dispatcher directly may be thread-unsafe
        }

        /// <summary>
        /// Draws the samples
        /// </summary>
        private void DrawSamples()
        {
            // Running right and bottom extents of the drawn bars; they become the canvas size.
            double width = 0, height = 0;
            // Rows start at TopMargin and go downward in collection order.
            double top = TopMargin;

            // Only the first job decides whether FitIntoView uses the two-head row height.
            var tmpSchedulePlan = ScheduledJobs.ToList().FirstOrDefault();
            if (tmpSchedulePlan != null) _usingBothHeads = tmpSchedulePlan.IsUsingBothHeads;

            // A snapshot array keeps the loop from failing when the collection changes during
            // drawing.
            foreach (var sample in ScheduledJobs.ToArray())
            {   
                // Example: StartTime 120 with zoomX 2 places the bar at 120/2 + 50 = 110 px.
                var left = (sample.StartTime)/zoomX + LeftMargin;
                BarBellSampleItem item = DrawSample(sample, top, left);

                // MinWidth of the bar is taken as its extent; the widest right edge sets the
                // canvas width.
                if (left + item.MinWidth > width)
                    width = left + item.MinWidth;

                // The lowest bottom edge plus the gap sets the canvas height.
                if (top + item.MinHeight + DistanceBetweenSamples > height)
                    height = top + item.MinHeight + DistanceBetweenSamples;

                // Example: with top 14 and a MinHeight of 30, the next row starts at 14 + 30 + 2 =
                // 46.
                top += item.MinHeight + DistanceBetweenSamples;
            }
            // Width and MinWidth are set together; with no jobs both become 0.
            canvas.Width = canvas.MinWidth = width;
            canvas.Height = canvas.MinHeight = height;
        }

        /// <summary>
        /// Draws the sample
        /// </summary>
        private BarBellSampleItem DrawSample(JobViewModel sample, double top, double left)
        {
            // An existing bar is found by the job it is bound to.
            var barbell =
                canvas.Children.OfType<BarBellSampleItem>().FirstOrDefault(x => ReferenceEquals(x.DataContext, sample));
            
            // A bar already bound to this job is reused: it is re-rendered where it is and keeps
            // the zoom values and start time it got when it was created.
            if (barbell != null)
            {
                barbell.Render();
                return barbell;
            }
            
            // Default label, replaced by the first SampleItemDisplayInfo entry with the same
            // SampleId, if there is one.
            var displayText = $"Sample {sample.Id}";
            if (SampleItemDisplayInfo != null)
            {
                var sampleInfo =
                    SampleItemDisplayInfo.FirstOrDefault(item => item.SampleId == sample.Id);
                if (sampleInfo != null)
                {
                    displayText = sampleInfo.DisplayText;
                }
            }

            // Zoom factors and execution start time are copied into the bar at creation.
            barbell = new BarBellSampleItem
            {
                DataContext = sample,
                ZoomX = zoomX,
                ZoomY = zoomY,
                ExecutionStartTime = ExecutionStartTime,
                DisplayName = displayText
            };

            // Position on the canvas comes from the caller: DrawSamples computes it from StartTime
            // and the row counter.
            Canvas.SetLeft(barbell, left);
            Canvas.SetTop(barbell, top);
            
            canvas.Children.Add(barbell);
            barbell.Render();
            // With duplicate Ids the first bar stays in the dictionary; later ones are drawn but
            // not tracked.
            if (!sampleItems.ContainsKey(sample.Id))
            {
                sampleItems.Add(sample.Id, barbell);
            }
            return barbell;
        }

        /// <summary>
        /// Draws one marker at pixel x: a short black tick and a bold time text on the axis, plus a
        /// light grey grid line across the chart.
        /// </summary>
        private TimeUiElement AddTimeLabel(DateTime time, double x)
        {
            var line = new Line
            {
                X1 = x,
                Y1 = 2,
                X2 = x,
                Y2 = 30,
                Stroke = new SolidColorBrush(Colors.Black),
                StrokeThickness = 0.4,
                SnapsToDevicePixels = true
            };
            timeAxis.Children.Add(line);
            // 24-hour fields, each padded to two digits: 9:05:03 becomes "09:05:03".
            string text = $"{time.Hour:D2}:{time.Minute:D2}:{time.Second:D2}";
            var textBlock = new TextBlock
                                {
                                    Text = text,
                                    FontSize = 11,
                                    Foreground = new SolidColorBrush(Colors.DarkBlue),
                                    FontWeight = FontWeights.Bold
                                };

            // The text starts 2 px to the right of the tick so it does not cover it.
            Canvas.SetLeft(textBlock, (x + 2));
            Canvas.SetTop(textBlock, 1);
            timeAxis.Children.Add(textBlock);

            // Its length is the control's ActualHeight at drawing time; it does not follow later
            // resizes until the next redraw.
            var gridLine = new Line
                                {
                                    X1 = x,
                                    Y1 = 0,
                                    X2 = x,
                                    Y2 = ActualHeight,
                                    Stroke = new SolidColorBrush(Colors.LightGray),
                                    StrokeThickness = 0.4,
                                    SnapsToDevicePixels = true
                                };
            canvas.Children.Add(gridLine);

            // Returned so DrawTimeline can store it and remove all three elements before the next
            // redraw.
            return new TimeUiElement {Sweep = line, GridLine = gridLine, TimeLabel = textBlock};
        }

        /// <summary>
        /// Replaces the dashed elapsed-time line and its label.
        /// </summary>
        private void DrawClockLine()
        {
            // The previous line and label are removed first, so only one clock line is ever on the
            // canvas.
            canvas.Children.Remove(timeline);
            canvas.Children.Remove(executionTime);
            // Example: 300 s elapsed with zoomX 2 gives x = 50 + 150 = 200.
            var left = 50 + ElapsedTime/zoomX;
            
            // canvas.Height is NaN until DrawSamples sets it, so it counts as 0 here.
            var height = double.IsNaN(canvas.Height) ? 0 : canvas.Height;
            var actualHeight = double.IsNaN(ActualHeight) ? 0 : ActualHeight;
            // The line spans whichever is taller, the drawn rows or the visible control.
            var length = Math.Max(height, actualHeight);

            timeline = new Line
            {
                X1 = left,
                Y1 = 0,
                X2 = left,
                Y2 = length,
                Stroke = new SolidColorBrush(Colors.Black),
                StrokeThickness = 0.5,
                StrokeDashArray = new DoubleCollection(new[] { 2.0, 2.0 }),
                SnapsToDevicePixels = true
            };

            try
            {
                // Values too large to be shown return before anything is added, leaving no clock
                // line at all.
                if (ElapsedTime >= Double.MaxValue)
                {
                    return;
                }
                // The label shows whole seconds: 125.7 s is formatted from 125.
                double flooredTime = Math.Floor(ElapsedTime);
                if (flooredTime >= int.MaxValue)
                {
                    return;
                }
                // Convert.ToInt32 throws OverflowException for NaN or values below int's range;
                // the catch below then leaves the line and label off the canvas.
                var text = TimingUtils.GetTimeFromSeconds(Convert.ToInt32(flooredTime));
                executionTime = new TextBlock()
                                    {
                                        Text = text,
                                        FontSize = 9,
                                        FontWeight = FontWeights.DemiBold,
                                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                                        Background = new SolidColorBrush(Colors.White)
                                    };


                // The label sits 16 px to the left of the line and 2 px from the top, on a white
                // background over the grid.
                Canvas.SetLeft(executionTime, left - 16);
                Canvas.SetTop(executionTime, 2);

                // Line and label are added together, only after the text was built without error.
                canvas.Children.Add(timeline);
                canvas.Children.Add(executionTime);
            }
            catch (OverflowException)
            {
            }
            
        }

        /// <summary>
        /// Draws the time axis: the start and end labels, minute ticks and labelled grid lines
        /// every newTick minutes from the start time to a fixed length.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "PossibleLossOfFraction")]
        private void DrawTimeline()
        {
            
            double lineThickness = 0.4;
            var foregroundSolidColorBrush = new SolidColorBrush(Color.FromRgb(40, 40, 40));
            var gridLineSolidColorBrush = new SolidColorBrush(Colors.Black);
            var minorGridLineSolidColorBrush = new SolidColorBrush(Colors.LightGray);

            // In Render the panels are already empty; these removals matter when DrawTimeline runs
            // alone from the size-changed handler.
            RemoveTimeLabel(executionStartTime);
            RemoveTimeLabel(executionEndTime);
            RemoveTextBlockTimes(_currentTextBlockTimes);
            RemoveGridLines(_currentGridLines);

            // The start label sits at LeftMargin, where time zero is.
            if (ExecutionStartTime != DateTime.MinValue)
                executionStartTime = AddTimeLabel(ExecutionStartTime, LeftMargin);

            // The end label is placed at the end of the latest-ending job, not at a position
            // computed from ExecutionEndTime.
            if (ExecutionEndTime != DateTime.MinValue)
            {
                double endLeft = LeftMargin;
                // Example: latest EndTime 600 with zoomX 2 gives 50 + 300 = 350; with no jobs the
                // label sits at LeftMargin.
                if (ScheduledJobs.Count > 0)
                    endLeft = LeftMargin + ScheduledJobs.Max(y => y.EndTime) / zoomX;
                executionEndTime = AddTimeLabel(ExecutionEndTime, endLeft);
            }

            // Minutes between labels, by zoom: up to 1 gives 1, up to 9 gives 5, up to 26 gives
            // 15, up to 36 gives 30, up to 80 gives 60, up to 100 gives 120, above that 180.
            double newTick;
            newTick = zoomX <= 1 ? 1 : 5;
            newTick = zoomX > 1 ? 5 : newTick;
            newTick = zoomX > 9 ? 15 : newTick;
            newTick = zoomX > 26 ? 30 : newTick;
            newTick = zoomX > 36 ? 60 : newTick;
            newTick = zoomX > 80 ? 120 : newTick;
            newTick = zoomX > 100 ? 180 : newTick;

            // length of timeline
            var width = double.IsNaN(canvas.Width) ? SystemParameters.PrimaryScreenWidth : Math.Min(canvas.Width, 5 * SystemParameters.PrimaryScreenWidth);
            // Together with the preceding Math.Min, the axis always runs to five primary screen
            // widths (9600 px on a 1920 px screen), whatever the canvas width.
            width = Math.Max(width, 5 * SystemParameters.PrimaryScreenWidth);
            // Seconds past the minute of the start time; an unset start counts as 0.
            var startSeconds = ExecutionStartTime == DateTime.MinValue ? 0 : ExecutionStartTime.Second;
            // When the start is not on a whole minute, the first tick is the next whole minute, so
            // the minute counter starts at 1 and the first x is (60 - seconds)/zoomX past
            // LeftMargin.
            int m = startSeconds == 0 ? 0 : 1;


            // left start point of timeline
            var left = startSeconds == 0 ? LeftMargin : LeftMargin + (60 - startSeconds) / zoomX;
            // Each pass draws minute m, then moves right by one minute (60/zoomX px).
            while (left < width)
            {
                // Top y of the tick; it stays 26 for a plain minute, becomes 18 for a labelled
                // minute and 15 for an hour, so the ticks get longer.
                var tmpTop = 26;
                // Minutes since the start hour: start 10:58:20 with m = 2 gives 60 minutes, so
                // Minutes is 0 and Hours is 1.
                var timespan = TimeSpan.FromMinutes(ExecutionStartTime.Minute + m);
                
                // A label and a full-height grid line are drawn only when the minute of the hour
                // is a multiple of newTick.
                if (Math.Abs((timespan.Minutes)%newTick) < 0.0000001)
                {
                    tmpTop = 18;
                    var top = 15;
                    var fontsize = 9.0;
                    var fontWeight = FontWeights.Normal;
                    // Ordinary labels show only the minute, padded to two digits, for example
                    // "05".
                    var text = $"{timespan.Minutes:D2}";
                    // At a full hour the label becomes bold hours and minutes, and the tick and
                    // line thickness are made larger.
                    if ((timespan.Minutes)%60 == 0)
                    {
                        tmpTop = 15;
                        top = 11;
                        fontsize = 11;
                        fontWeight = FontWeights.Bold;
                        lineThickness = 0.6;
                        // Wraps past midnight: start 23:58 with m = 2 gives (23 + 1) % 24 = 0,
                        // shown as "00:00".
                        var hour = (ExecutionStartTime.Hour + timespan.Hours + timespan.Days *24) % 24;
                        var minutes = timespan.Minutes;
                        text = $"{hour:D2}:{minutes:D2}";
                    }
                    var currentTextBlockTime = new TextBlock
                                                    {
                                                        Text = text,
                                                        Foreground = foregroundSolidColorBrush,
                                                        FontSize = fontsize,
                                                        FontWeight = fontWeight
                                                    };
                    Canvas.SetLeft(currentTextBlockTime, left + 2);
                    Canvas.SetTop(currentTextBlockTime, top);

                    timeAxis.Children.Add(currentTextBlockTime);
                    // Tracked so the next DrawTimeline can remove it.
                    _currentTextBlockTimes.Add(currentTextBlockTime);

                    // The grid line covers the taller of the drawn rows and the visible control; a
                    // NaN canvas height falls back to ActualHeight.
                    var line = new Line
                                {
                                    X1 = left, Y1 = 0, X2 = left,
                                    Y2 = double.IsNaN(canvas.Height)
                                             ? (ActualHeight)
                                             : Math.Max(canvas.Height,ActualHeight),
                                    Stroke = minorGridLineSolidColorBrush,
                                    StrokeThickness = 0.4,
                                    SnapsToDevicePixels = true
                                };
                    canvas.Children.Add(line);
                    // Tracked so the next DrawTimeline can remove it.
                    _currentGridLines.Add(line);
                }

                
                // Minutes between small ticks: label steps up to 5 give 1, 15 or 30 give 5, 60
                // gives 15, 120 and 180 give 60.
                double tickSize = newTick <= 5 ? 1 : 5;
                tickSize = newTick >= 60 ? 15 : tickSize;
                tickSize = newTick >= 120 ? 60 : tickSize;
                // Counted from the minute counter m, so small ticks line up with minutes since the
                // start, not with the clock minute.
                if ((m % tickSize) < 0.0000001)
                {
                    var gridLine = new Line
                                        {
                                            X1 = left,
                                            Y1 = tmpTop,
                                            X2 = left,
                                            Y2 = 30,
                                            Stroke = gridLineSolidColorBrush,
                                            StrokeThickness = lineThickness,
                                            SnapsToDevicePixels = true
                                        };
                    timeAxis.Children.Add(gridLine);
                }
                // Example: zoomX 0.5 gives 120 px per minute.
                double step = 60/zoomX;
                left += step;
                m++;
            }
        }

        /// <summary>
        /// Fits the chart into view.
        /// </summary>
        private void FitIntoView(bool updateOnlyMaxSlider = false)
        {
            // With no jobs nothing changes, neither the zoom nor the sliders.
            if (ScheduledJobs.Count == 0)
                return;

            ActionBlockViewModel actionBlockLastFinished = null;
            var queuedJobFound = false;
            // Finds the action block whose job start plus block EndTime is greatest. At the first
            // queued job with an all-zero block, both loops stop, since that job is not yet timed;
            // blocks seen before it still count.
            foreach (JobViewModel job in ScheduledJobs.ToList())
            {
                // Searching for the action block which finishes as last
                foreach (var actionBlock in job.ActionBlocks)
                {
                    if ((job.State == JobState.Queued) &&
                        (actionBlock.StartTime == 0) &&
                        (actionBlock.EndTime == 0) &&
                        (actionBlock.Duration == 0))
                    {
                        queuedJobFound = true;
                        break;
                    }

                    if ((actionBlockLastFinished == null) ||
                        ((actionBlock.AssociatedJob.StartTime + actionBlock.EndTime) >
                         (actionBlockLastFinished.AssociatedJob.StartTime +
                          actionBlockLastFinished.EndTime)))
                        actionBlockLastFinished = actionBlock;
                }

                if (queuedJobFound)
                    break;
            }
            // No timed block means there is nothing to fit.
            if (actionBlockLastFinished == null)
                return;

            // Found the action block which finishes as last in the schedule
            var finalTimestamp = actionBlockLastFinished.AssociatedJob.StartTime +
                                 actionBlockLastFinished.StartTime +
                                 actionBlockLastFinished.Duration;

            // The seconds of the start time are added to the total time. That total divided by the
            // width left after the Y slider and 112 px gives the X factor: 1200 s over 812 - 100 -
            // 112 = 600 px gives 2.
            double start = ExecutionStartTime == DateTime.MinValue ? 0 : ExecutionStartTime.Second;
                

            //Diagramms maximum x-value minus initial offset of 50 px and 62 px padding
            double zoomXSliderMaxValue = (finalTimestamp + start) / (ActualWidth - sliderY.ActualWidth - 50 - 62);
            
            double zoomYSliderMaxValue;

            // Rows are estimated at 50 px each, or 84 px with both heads. Example: 10 jobs over
            // 250 px of free height give a factor of 2.
            if (_usingBothHeads == false)
            {
                zoomYSliderMaxValue = ScheduledJobs.Count*50/ (ActualHeight - timeAxisScrollViewer.ActualHeight - slider.ActualHeight - TopMargin);
            }
            else
            {
                zoomYSliderMaxValue = ScheduledJobs.Count * 84/ (ActualHeight - timeAxisScrollViewer.ActualHeight - slider.ActualHeight - TopMargin);
            }
            
            // Non-positive results, such as when the control is narrower than its margins, leave
            // the X zoom and slider as they are.
            if (zoomXSliderMaxValue > 0)

            {
                // Turns the factor back into a slider value, the form ZoomX stores.
                var zoomFactor = LogScaleToZoomFactorConverter.ConvertBack(zoomXSliderMaxValue);
                if (!updateOnlyMaxSlider)
                {
                    // isFitting keeps OnZoomXFactorChanged from unchecking the fit toggle, and it
                    // is reset right after the write.
                    isFitting = true;
                    ZoomX = zoomFactor;
                    isFitting = false;
                }

                // The slider maximum only grows, and only beyond the default, so the fitted value
                // stays reachable on the slider.
                if (zoomFactor > DefaultXSliderValue)
                {
                    slider.Maximum = zoomFactor;
                }    
            }
            // Same steps for the vertical zoom: convert back, set ZoomY unless only the maximum is
            // updated, and raise sliderY.Maximum above the default.
            if (zoomYSliderMaxValue > 0)
            {
                var zoomFactor = LogScaleToZoomFactorConverter.ConvertBack(zoomYSliderMaxValue);
                if (!updateOnlyMaxSlider)
                {
                    isFitting = true;
                    ZoomY = zoomFactor;
                    isFitting = false;
                }
                if (zoomFactor > DefaultYSliderValue)
                {
                    sliderY.Maximum = zoomFactor;
                }
                
            }
            
        }

        /// <summary>
        /// Called when [data context changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Moves the "Schedule" subscription from the old DataContext to the new one; contexts
            // that do not raise PropertyChanged are skipped.
            if (e.OldValue != null && e.OldValue is INotifyPropertyChanged)
                (e.OldValue as INotifyPropertyChanged).PropertyChanged -= OnViewModelPropertyChanged;

            if (e.NewValue != null && e.NewValue is INotifyPropertyChanged)
                (e.NewValue as INotifyPropertyChanged).PropertyChanged += OnViewModelPropertyChanged;
        }

        /// <summary>
        /// Called when [view model property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a replaced "Schedule" causes a redraw; other view model properties are ignored.
            if (e.PropertyName == "Schedule")
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Controls.Primitives.ToggleButton.Checked" /> event.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.RoutedEventArgs" /> that contains the event data.</param>
        private void OnButtonFitIntoViewChecked(object sender, RoutedEventArgs e)
        {
            // Checking the toggle fits once right away; the zoom writes then queue the redraw.
            // Unchecking does nothing here.
            if (toggleButtonFitIntoView.IsChecked.HasValue)
            {
                if (toggleButtonFitIntoView.IsChecked.Value)
                {
                    FitIntoView();
                }
            }
        }

        /// <summary>
        /// Keeps the canvas at least as wide as the control and refits or redraws when the size
        /// changes.
        /// </summary>
        private void OnControlSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var width = Math.Max(0, e.NewSize.Width);
            // The canvas only grows here; a smaller control never narrows it.
            canvas.Width = Math.Max(width, canvas.Width);

            // In fit mode the new size gives new zoom values, and their callbacks queue the
            // redraw, so nothing more is done here.
            if (toggleButtonFitIntoView.IsChecked.HasValue)
            {
                if (toggleButtonFitIntoView.IsChecked.Value)
                {
                    FitIntoView();
                    return;
                }
            }

            // When the first job reports IsNewScheduler, only the time axis is redrawn and the
            // bars stay as they are; otherwise, or with no jobs, the whole chart is rebuilt.
            if (ScheduledJobs.FirstOrDefault() != null && ScheduledJobs.FirstOrDefault().IsNewScheduler)
            {
                Action action = () =>
                {
                    if (toggleButtonFitIntoView.IsChecked.HasValue)
                    {
                        if (toggleButtonFitIntoView.IsChecked.Value)
                        {
                            FitIntoView();
                        }
                    }
                    // DrawTimeline runs without ClearCanvas, so its own removal of the previous
                    // labels and lines is what keeps the axis from doubling.
                    DrawTimeline();
                };
#pragma warning disable S2668 // Using Dispatcher directly may be thread-unsafe
                canvas.Dispatcher.BeginInvoke(action);
#pragma warning restore S2668 // Using Dispatcher directly may be thread-unsafe
            }
            else
            {
                UpdateView();
            }
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Copies the chart's horizontal scroll to the axis so the time labels stay above the
            // matching bars.
            timeAxisScrollViewer.ScrollToHorizontalOffset(e.HorizontalOffset);
        }

        /// <summary>
        /// Known block types get their fixed color. An unknown type takes the first dynamic color
        /// not yet used by any type and keeps it in the shared static dictionary, so it gets the
        /// same color on later calls in every chart.
        /// </summary>
        public static Color GetActionBlockColor(ActionBlockType actionBlockType)
        {
            try
            {
                return ActionBlockColors[actionBlockType];
            }
            catch (KeyNotFoundException)
            {
                // Once all five dynamic colors are taken, further unknown types get black and are
                // not added to the dictionary.
                var result = Colors.Black;
                foreach (var color in ActionBlockColorsDynamic)
                {
                    if (ActionBlockColors.ContainsValue(color))
                        continue;

                    ActionBlockColors.Add(actionBlockType, color);
                    result = color;
                    break;
                }

                return result;
            }
        }
      
        /// <summary>
        /// Frees used resources of the control
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public void Dispose()
        {
            // Sets the disposed flag and stops the finalizer from running for this instance.
            Dispose(true);

            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees used resources of the control
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "UnusedParameter.Local")]
        protected void Dispose(bool disposing)
        {
            // A second call, from Dispose or the finalizer, returns here and changes nothing.
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;
        }

        /// <summary>
        /// Holds the UI elements of a time label on the time axis
        /// </summary>
        private class TimeUiElement
        {
            /// <summary>
            /// Short vertical tick on the time axis at the label's x.
            /// </summary>
            public Line Sweep { get; set; }

            /// <summary>
            /// Light grey line across the chart canvas at the same x.
            /// </summary>
            public Line GridLine { get; set; }

            /// <summary>
            /// Bold HH:mm:ss text next to the tick.
            /// </summary>
            public TextBlock TimeLabel { get; set; }
        }
    }
}
