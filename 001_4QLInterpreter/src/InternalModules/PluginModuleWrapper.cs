/*
 * Adapts a plugin script file into an internal module. Initialize loads the file through CS-Script
 * as an IPluginModule, then copies its module name and relations onto this module, so it must run
 * before the module is used. Literal queries are forwarded to the loaded plugin.
 */
using System;
using System.Collections.Generic;
using CSScriptLibrary;
using FourqlParser.Structures;
using NLog;

namespace FourQLInterpreter.InternalModules {

    public class PluginModuleWrapper : InternalModule {

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private IPluginModule _plugin;
        private String _file;

        public PluginModuleWrapper(String pluginFile) {
            _file = pluginFile;
        }

        /// <summary>
        /// Loads the plugin file and initializes module.
        /// </summary>
        /// <returns>True if module was sucessfully loaded from the plugin file; Otherwise false.</returns>
        public bool Initialize() {
            try {
                Log.Trace("Loading plugin file " + _file);
                this._plugin = CSScript.Evaluator
                                       .LoadFile<IPluginModule>(_file);
                this.Name = _plugin.GetModuleName();

                foreach (Relation relation in _plugin.GetDefinedRelations()) {
                    this.Relations.Add(relation);
                }

                return true;
            } catch (Exception e) {
                Log.Error("Error while initializing the plugin wrapper.", e);
                throw e;
            }
        }

        public override LogicValue GetLiteralValue(String relationName, IList<ValueHolder> values) {
            try {
                Log.Debug("Getting value of " + relationName + " from an external plugin " + this.Name);
                return _plugin.GetLiteralValue(relationName, values);
            } catch (Exception e) {
                Log.Error("Error while executing the external plugin. Returning the UNKNOWN value.", e);
                return LogicValue.UNKNOWN;
            }
        }

    }

}
