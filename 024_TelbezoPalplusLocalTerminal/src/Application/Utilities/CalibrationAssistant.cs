using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// A utility class that provides method(s) to execute calibration activities on the robot-arm which may be executed
    /// by the GUI Processing.
    /// </summary>
    public class CalibrationAssistant : WorkflowAssistant
    {
        #region public ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationAssistant"/> class.
        /// </summary>
        /// <param name="dataService">The data service.</param>
        /// <param name="robotArmModel">The robot arm model.</param>
        public CalibrationAssistant(IMachineDataService dataService, IRobotArmModel robotArmModel) :
            base(dataService, robotArmModel) { }

        #endregion

        #region public methods

        /// <summary>
        /// Executes a <see cref="PalPlusObjects.Activities.CalibrateAxes"/> activity on the target 'EtherCAT'.
        /// </summary>
        public Task<IActivityResultData> CreateCalibrateAxesTask()
        {
            // CancellationToken.None means the task cannot be cancelled through a token.
            // LongRunning asks the scheduler for a dedicated thread instead of a pool thread.
            return ActivityTaskScheduler.CreateActivityTask(ActivityFactory.Create<PalPlusObjects.Activities.CalibrateAxes>(),
                CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Executes a <see cref="PalPlusObjects.Activities.CalibrateCoupling"/> activity on the target 'EtherCAT'.
        /// </summary>
        public Task<IActivityResultData> CreateCalibrateCouplingTask()
        {
            PalPlusObjects.Activities.CalibrateCoupling calcoupAct = ActivityFactory.Create<PalPlusObjects.Activities.CalibrateCoupling>();
            // The mode is sampled when the task is created: 1 with a tool mounted, 0 without.
            // SaveCouplingValues reads IsToolMounted again, so the mount state must not change
            // between running and saving.
            calcoupAct.CalibrationMode.Value = RobotArmModel.IsToolMounted ? 1 : 0;
            return ActivityTaskScheduler.CreateActivityTask(calcoupAct, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

    /// <summary>
    /// Stores the calibration values of the newly performed activity <see cref="PalPlusObjects.Activities.CalibrateCoupling"/>
    /// within the model of <see cref="CalibrationAssistant"/>
    /// <para>
    /// Implicitly the method checks whether the activity result contains enough return values (at least 1)
    /// and afterwards uses the property 'IsToolMounted' of <see cref="IRobotArmModel"/> to determine where of the 2 possible position values
    /// the return value has to be stored.
    /// </para>
    /// <para>
    /// Finally, <see cref="CalibrationAssistant"/> executes the saving routine.
    /// </para>
    /// </summary>
    public void SaveCouplingValues(IActivityResultData activityResultData)
        {
            if (activityResultData == null)
            {
                throw new ArgumentNullException("activityResultData");
            }

            // filter out all parameters of type IN
            IEnumerable<IParameter> parameters = activityResultData.Parameters.Where(
                parameter => parameter.ParameterDescription.Direction == ParameterDirection.Output);
            // The coupling value goes into an update object created from the NeedleGuideDrive
            // axis, and that object is what gets saved.
            ICalibratableCoupling couplingModel = RobotArmModel.GetAxis(RobotAxis.V).CreateUpdateObject().ToModelObject<ICalibratableCoupling>();

            // Count() and FirstOrDefault() each run the Where filter again over Parameters.
            if (parameters.Count() >= 1)
            {
                IParameter parameter;

                // The Out parameter named ReturnValue is stored, not just any Out parameter. If
                // none has that name, nothing is saved and no exception is raised, even though the
                // count check passed.
                if (RobotArmModel.IsToolMounted)
                {
                    parameter = parameters.FirstOrDefault(
                        p => p.Name == "ReturnValue");

                    if (parameter != null)
                    {
                        couplingModel.EncoderIndexPositionMounted.QuantityValue = parameter.QuantityValue;
                        DataService.SaveMachineObject(couplingModel);
                    }
                }
                else
                {
                    parameter = parameters.FirstOrDefault(
                        p => p.Name == "ReturnValue");

                    if (parameter != null)
                    {
                        couplingModel.EncoderIndexPositionUnmounted.QuantityValue = parameter.QuantityValue;
                        DataService.SaveMachineObject(couplingModel);
                    }
                }
            }
            else
            {
                // This is raised only when there is no Out parameter at all. A missing ReturnValue
                // does not reach it.
                throw new PalOperationFailedException("not enough return values available to store the caliration values on the needle guide drive.");
            }
        }

        /// <summary>
        /// Executes a <see cref="PalPlusObjects.Activities.CalibrateHallSensor"/> activity on the target 'EtherCAT'.
        /// </summary>
        public Task<IActivityResultData> CreateCalibratePlungerTask()
        {
            PalPlusObjects.Activities.CalibrateHallSensor calhallAct = ActivityFactory.Create<PalPlusObjects.Activities.CalibrateHallSensor>();
            // Same mode rule as CreateCalibrateCouplingTask: 1 with a tool mounted, 0 without,
            // fixed at creation.
            calhallAct.CalibrationMode.Value = RobotArmModel.IsToolMounted ? 1 : 0;
            return ActivityTaskScheduler.CreateActivityTask(calhallAct, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Executes a <see cref="PalPlusObjects.Activities.CalibratePlunger"/> activity on the target 'EtherCAT'.
        /// </summary>
        public Task<IActivityResultData> CreateCalibratePlungerRsiTask()
        {
            PalPlusObjects.Activities.CalibratePlunger calplgAct = ActivityFactory.Create<PalPlusObjects.Activities.CalibratePlunger>();
            // Same mode rule as CreateCalibrateCouplingTask, fixed at creation.
            calplgAct.CalibrationMode.Value = RobotArmModel.IsToolMounted ? 1 : 0;
            return ActivityTaskScheduler.CreateActivityTask(calplgAct, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Saves the encoder index values, i.e. the values returned by <see cref="PalPlusObjects.Activities.CalibratePlunger"/>, in the
        /// machine data for the robot arm. Specifically, these values are not saved back into the <see cref="IRobotArmModel"/> passed in the
        /// constructor. This is due the GUI structure in the plunger calibration assistant where they are not needed anymore.
        /// 
        /// Required preconditions are:
        /// 
        /// a) the activity was executed previously on the operating system and the results were signalized back
        ///    and put into the model of the <see cref="CalibrationAssistant"/> object
        /// b) the <see cref="IRobotArmModel"/> is of type <see cref="RobotArmRsiModel"/>
        /// </summary>
        public void SavePlungerValues()
        { 
            RobotArmRsiModel robotArmRsiModel = RobotArmModel as RobotArmRsiModel;
            if (robotArmRsiModel != null)
            {
                // The value comes from the stored machine object for the plunger axis, read with
                // ParameterFragment.All, not from RobotArmModel.
                ICalibratableCoupling plungerOrigin =
                    DataService.GetMachineObject(robotArmRsiModel.GetAxis(RobotAxis.W).GetReference(), ParameterFragment.All).
                        ToModelObject<ICalibratableCoupling>();
                // If no stored object converts to ICalibratableCoupling, the method returns
                // without saving and without an exception.
                if (plungerOrigin != null)
                {
                    ICalibratableCoupling updatedValues =
                        plungerOrigin.CreateUpdateObject().ToModelObject<ICalibratableCoupling>();
                    // Only the position for the current mount state is copied into the update
                    // object. The other position is left as CreateUpdateObject produced it.
                    if (RobotArmModel.IsToolMounted)
                    {
                        updatedValues.EncoderIndexPositionMounted.QuantityValue =
                            plungerOrigin.EncoderIndexPositionMounted.QuantityValue;
                    }
                    else
                    {
                        updatedValues.EncoderIndexPositionUnmounted.QuantityValue =
                            plungerOrigin.EncoderIndexPositionUnmounted.QuantityValue;
                    }

                    DataService.SaveMachineObject(updatedValues);
                }
            }
            else
            {
                // Any model that is not a RobotArmRsiModel is rejected here. The null-result path
                // above does not throw.
                throw new PalInvalidOperationException("This method is intended to work with a robot-arm of type RSI!");
            }
        }

        /// <summary>
        /// Stores the calibration values of the newly performed activity <see cref="PalPlusObjects.Activities.CalibratePlunger"/>
        /// within the model of <see cref="CalibrationAssistant"/>
        /// <para>
        /// Implicitly the method checks whether the activity result contains enough return values (at least 3)
        /// and afterwards uses the property 'IsToolMounted' of <see cref="IRobotArmModel"/> to determine where of the 2 possible position values
        /// the return value has to be stored.
        /// </para>
        /// <para>
        /// Finally, <see cref="CalibrationAssistant"/> executes the saving routine.
        /// </para>
        /// </summary>
        public void SavePlungerValues(IActivityResultData activityResultData)
        {
            // A null Parameters collection is reported as a null activityResultData.
            if (activityResultData == null || activityResultData.Parameters == null)
            {
                throw new ArgumentNullException("activityResultData");
            }

            IParameter returnValue1 = null;
            IParameter returnValue3 = null;

            /*
             * Ununsual, but the recommended way to check the collection. We run through the collection once (which
             * is done naturally for retrieving last or first).
             * We accumulate bits in a mask, once we hit 7 we exit the loop. This is faster than searching
             * for 3 elements separately, sicne we iterate through the collection once.
             */
            int mask = 0;
            // Each name only sets its bit, so a repeated name before all three are found
            // overwrites the earlier one. For example, ReturnValue1, ReturnValue1, ReturnValue2,
            // ReturnValue3 keeps the second ReturnValue1. Names after the mask is complete are
            // never read.
            foreach (var param in activityResultData.Parameters)
            {
                switch (param.Name)
                {
                    case "ReturnValue1":
                        returnValue1 = param;
                        mask |= 0x1;
                        break;
                    case "ReturnValue2":
                        // ReturnValue2 is required for the save to go ahead, but its value is not
                        // stored.
                        mask |= 0x2;
                        break;
                    case "ReturnValue3":
                        returnValue3 = param;
                        mask |= 0x4;
                        break;
                    default:
                        break;
                }
                if (mask == 0x7)
                {
                    break;
                }
            }

            // All three names must be present, otherwise nothing is saved. Unlike
            // SaveCouplingValues, parameters are not filtered by direction here.
            if (mask == 0x7)
            {
                ICalibratableCouplingWithHallSensor couplingHallSensor =
                    RobotArmModel.GetAxis(RobotAxis.W).CreateUpdateObject().ToModelObject<ICalibratableCouplingWithHallSensor>();
                // IsToolMounted is read again at save time. If the mount state changed since the
                // task was created, the values land in the other slot.
                if (RobotArmModel.IsToolMounted)
                {
                    couplingHallSensor.EncoderIndexPositionMounted.QuantityValue = returnValue1.QuantityValue;
                    couplingHallSensor.HallSensorRefDistMounted.QuantityValue = returnValue3.QuantityValue;
                    DataService.SaveMachineObject(couplingHallSensor);
                }
                else
                {
                    couplingHallSensor.EncoderIndexPositionUnmounted.QuantityValue = returnValue1.QuantityValue;
                    couplingHallSensor.HallSensorRefDistUnmounted.QuantityValue = returnValue3.QuantityValue;
                    DataService.SaveMachineObject(couplingHallSensor);
                }
            }
            else
            {
                throw new PalOperationFailedException("not enough return values available to store the caliration values on the plunger dirve.");
            }
        }

        /// <summary>
        /// Executes a <see cref="PalPlusObjects.Activities.CalibratePlunger"/> activity on the target 'EtherCAT'.
        /// </summary>
        public Task<IActivityResultData> CreateCalibratePlungerTask(CalibrationMode calibrationMode)
        {
            PalPlusObjects.Activities.CalibratePlunger calplgAct = ActivityFactory.Create<PalPlusObjects.Activities.CalibratePlunger>();
            // The enum value is passed through unchecked. Any integer cast to CalibrationMode
            // reaches the activity.
            calplgAct.CalibrationMode.Value = (int)calibrationMode;
            return ActivityTaskScheduler.CreateActivityTask(calplgAct, CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Executes a <see cref="PalPlusObjects.Activities.CalibrateHallSensor"/> activity on the target 'EtherCAT'. Only the check-out
        /// calibration is performed.
        /// </summary>
        public Task<IActivityResultData> CreateCheckPlungerCalibrationTask()
        {
            PalPlusObjects.Activities.CalibrateHallSensor calhallAct = ActivityFactory.Create<PalPlusObjects.Activities.CalibrateHallSensor>();
            // Mode 2 is the check-only run named in the summary. The other creators set only 0 or
            // 1 from IsToolMounted.
            calhallAct.CalibrationMode.Value = 2;
            return ActivityTaskScheduler.CreateActivityTask(calhallAct,
                CancellationToken.None, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Sets the calibration flags to the value specified in the state model <see cref="IRobotArmModel"/>
        /// </summary>
        /// <param name="robotAxes">The robot axes.</param>
        /// <param name="value">the value to be set</param>
        public void SetCalibrationFlags(IEnumerable<RobotAxis> robotAxes, bool value)
        {
            if (robotAxes == null)
            {
                throw new ArgumentNullException("robotAxes");
            }

            // Axes are set in enumeration order. An empty sequence changes nothing, and a
            // duplicate axis is set twice. An exception part way leaves the earlier axes already
            // set.
            foreach (RobotAxis robotAxis in robotAxes)
            {
                RobotArmModel.SetCalibrationFlag(RobotArmModel.GetAxis(robotAxis), value);
            }
        }

        #endregion
    }
}
