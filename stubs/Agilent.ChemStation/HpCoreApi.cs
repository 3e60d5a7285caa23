// Stand-in for ChemStation's Agilent.ChemStation.hpcoreApi: the command processor core, and the
// macro commands a plug-in registers with it (CmdHandler, CmdList, CmdCommand, CmdParamList,
// CmdParam) and receives (CmdEventArgs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Agilent.ChemStation.Util.CpProxyLib;

namespace Agilent.ChemStation.hpcoreApi
{
    public delegate object OnCmdHandler(CmdEventArgs evarg);

    public enum CmdParamType
    {
        String
    }

    public class CmdParam
    {
        public CmdParam(string name, CmdParamType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public CmdParamType Type { get; }

        public object Value { get; set; }
    }

    public class CmdParamList : List<CmdParam>
    {
        public static CmdParamList operator +(CmdParamList list, CmdParam param)
        {
            list.Add(param);
            return list;
        }
    }

    public class CmdCommand
    {
        public CmdCommand(string name, CmdParamList paramList)
        {
            Name = name;
            ParamList = paramList;
        }

        public string Name { get; }

        public CmdParamList ParamList { get; }
    }

    public class CmdList : List<CmdCommand>
    {
        public static CmdList operator +(CmdList list, CmdCommand command)
        {
            list.Add(command);
            return list;
        }
    }

    public class CmdEventArgs : EventArgs
    {
        public string cmdName;
        public CmdParamList cmdParamList;
    }

    /// <summary>An error a command handler returns to the macro that issued the command.</summary>
    public class CmdErrorException : Exception
    {
        public CmdErrorException(int errorNumber, string message) : base(message)
        {
            ErrorNumber = errorNumber;
        }

        public int ErrorNumber { get; }
    }

    public class CmdHandler
    {
        private readonly CmdList mCommands;

        public CmdHandler(int hCp, CmdList cmdList)
        {
            mCommands = cmdList;
        }

        public event OnCmdHandler OnCommand;

        /// <summary>Registers the commands with the command processor.</summary>
        public void Install()
        {
            foreach (var command in mCommands)
            {
                HpCore.getInstance().Commands[command.Name] = this;
            }
        }

        public static void ThrowCmdError(CmdEventArgs evarg, int errorNumber, string message)
        {
            throw new CmdErrorException(errorNumber, message);
        }

        internal object Run(string name, IList<string> values)
        {
            var command = mCommands.First(someCommand => someCommand.Name == name);
            var paramList = new CmdParamList();
            for (int i = 0; i < command.ParamList.Count; i++)
            {
                paramList += new CmdParam(command.ParamList[i].Name, command.ParamList[i].Type) { Value = i < values.Count ? values[i] : null };
            }
            return OnCommand?.Invoke(new CmdEventArgs { cmdName = name, cmdParamList = paramList });
        }
    }

    public class HpCore
    {
        private static readonly HpCore sInstance = new HpCore();

        internal readonly Dictionary<string, double> Variables = new Dictionary<string, double>();
        internal readonly Dictionary<string, CmdHandler> Commands = new Dictionary<string, CmdHandler>();

        public static HpCore getInstance()
        {
            return sInstance;
        }

        /// <summary>Handle of the main command processor.</summary>
        public int hCpMain { get; } = 1;

        public CpProxy MainCpProxy()
        {
            return new CpProxy(this);
        }

        /// <summary>
        /// Runs a macro command line, e.g. <c>Name "a","b"</c>, and returns the handler's return
        /// value; a handler's error is thrown as <see cref="CmdErrorException"/>.
        /// </summary>
        public object CpCmdSync(string cmdLine)
        {
            var match = Regex.Match(cmdLine.Trim(), @"^(\w+)\s*(.*)$");
            var name = match.Groups[1].Value;
            // Only double-quoted literals become argument values, and anything else after the
            // command name is dropped; the real command processor evaluates arguments as macro
            // expressions.
            var values = Regex.Matches(match.Groups[2].Value, "\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            CmdHandler handler;
            if (!Commands.TryGetValue(name, out handler))
            {
                throw new CmdErrorException(-1, "Unknown command " + name);
            }
            return handler.Run(name, values);
        }
    }
}
