/*
 * Filters the driver's collector rows for the one tool a ToolStatusViewModel shows and forwards
 * the matching data to it. Rows whose data is not an object-keyed dictionary are dropped, as are
 * rows whose key is none of the three handled names.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ToolStatusControl.ViewModel
{
    /// <summary>
    /// Hands the rows of the driver's tool status collector to a tool status view model: a tool
    /// put into a head or a park slot, and new readings of a tool's smart object. Rows of other
    /// tools are ignored.
    /// </summary>
    internal class ToolStatusControlCollectedDataProcessor : ControlCollectorDataProcessor
    {
        private readonly ToolStatusViewModel viewModel;

        internal ToolStatusControlCollectedDataProcessor(ToolStatusViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        protected override void Process(ControlDataCollectorRow dataCollectorRow)
        {
            // Every handled row carries its payload as a dictionary; anything else is ignored.
            var data = dataCollectorRow.Data as IDictionary<object, object>;
            if (data == null)
            {
                return;
            }
            switch (dataCollectorRow.Key as string)
            {
                case "ConfigurationService_ToolOnHeadToolStatusChanged":
                case "ConfigurationService_ToolOnParkStationChanged_Add":
                    object tool;
                    data.TryGetValue("Tool", out tool);
                    var toolData = tool as IMachineObjectData;
                    // A row for another tool, or one with no tool object, is ignored. While no
                    // tool is loaded, ToolId is Guid.Empty.
                    if (toolData != null && toolData.ObjectId.Equals(viewModel.ToolId))
                    {
                        object smartObject;
                        object location;
                        object inHead;
                        data.TryGetValue("SmartObject", out smartObject);
                        data.TryGetValue("LocationName", out location);
                        data.TryGetValue("IsInHead", out inHead);
                        // A missing or non-bool IsInHead counts as not in the head. A missing
                        // SmartObject or LocationName is passed on as null.
                        viewModel.UpdateTool(toolData, smartObject as IMachineObjectData, location as string, inHead is bool && (bool)inHead);
                    }
                    break;
                case "ConfigurationService_ModuleDataUpdated":
                    object toolGuid;
                    object values;
                    data.TryGetValue("ToolGUID", out toolGuid);
                    data.TryGetValue("EditableDict", out values);
                    Guid id;
                    // ToolGUID is parsed from its string form, so either a Guid or a GUID string
                    // matches. EditableDict must be keyed by string.
                    if (toolGuid != null && Guid.TryParse(toolGuid.ToString(), out id) && id.Equals(viewModel.ToolId) && values is IDictionary<string, object>)
                    {
                        viewModel.UpdateValues((IDictionary<string, object>)values);
                    }
                    break;
            }
        }
    }
}
