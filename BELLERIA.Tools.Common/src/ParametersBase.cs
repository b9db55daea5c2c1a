/*
 * Validates, loads and prints a tool's parameters, which are public properties marked with
 * ParameterAttribute on ParametersBase or a derived class. ParametersRead is the entry point: it
 * either deserializes the whole object from a JSON file named by a file_parameters=... argument,
 * or builds a default instance and fills it from name=value arguments through ParametersSet. When
 * the file is missing or empty, a sample JSON of the default object is written to it and the
 * arguments are used instead. Check then walks the same properties by reflection and applies the
 * mandatory, file and directory rules, adding text to a shared message list.
 * ParametersOutToConsole prints every property and masks Secret ones.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Newtonsoft.Json;

namespace BELLERIA.Tools.Common
{
    /// <summary>
    /// Базовый класс параметров
    /// </summary>
    public class ParametersBase
    {
        [Parameter]
        public Boolean waitAfterExecute { get; set; }

        /// <summary>
        /// Файл с параметрами
        /// </summary>
        [Parameter(File = true, CheckExist = false)]
        public String file_parameters { get; set; }

        public ParametersBase()
        {
            waitAfterExecute = false;
        }

        /// <summary>
        /// Проверка параметров
        /// </summary>
        /// <returns>true - проверка успешная</returns>
        public Boolean Check(ref List<String> message)
        {
            Boolean result = true;
            // GetType() returns the runtime type, so the properties declared on derived parameter
            // classes are checked too.
            PropertyInfo[] props = this.GetType().GetProperties();
            foreach (PropertyInfo param in props)
            {
                ParameterAttribute atr = param.GetCustomAttribute(typeof(ParameterAttribute)) as ParameterAttribute;

                if (atr != null)
                {
                    if (atr.Mandatory)
                    {
                        Boolean checkResult = CheckParameterMandatory(param.Name, param.GetValue(this), atr, ref message);
                        // Each check runs before its result is combined, so every failing
                        // parameter adds its message and nothing is short-circuited.
                        result = result && checkResult;
                    }

                    if (atr.File)
                    {
                        Boolean checkResult = CheckParameterFile(param.Name, param.GetValue(this), atr, ref message);
                        result = result && checkResult;
                    }

                    if (atr.Directory)
                    {
                        Boolean checkResult = CheckParameterDirectory(param.Name, param.GetValue(this), atr, ref message);
                        result = result && checkResult;
                    }
                }
            }

            return result;
        }

        public static Boolean CheckParameterMandatory(String parameterName, Object parameterValue, ParameterAttribute attribute, ref List<String> message)
        {
            Boolean result = true;

            String strParameterValue = null;

            if (parameterValue != null)
            {
                // Non-string values are judged by ToString, so a Boolean false ("False") or an
                // Int32 0 ("0") counts as set; only null, empty or whitespace-only text fails.
                strParameterValue = parameterValue.ToString();
            }

            if (String.IsNullOrWhiteSpace(strParameterValue) && attribute.Mandatory)
            {
                message.Add("Parameter mandatory [" + parameterName + "]: is not set");
                result = false;
            }

            return result;
        }
        public static Boolean CheckParameterDirectory(String parameterName, Object parameterValue, ParameterAttribute attribute, ref List<String> message)
        {
            Boolean result = true;

            List<String> dirs = new List<String>();

            if (parameterValue != null)
            {
                // A List<String> value is checked entry by entry; any other value is treated as
                // one path through its ToString.
                if (parameterValue is List<String>)
                {
                    dirs.AddRange(parameterValue as List<String>);
                }
                else
                {
                    dirs.Add(parameterValue.ToString());
                }
            }

            foreach (String dir in dirs)
            {
                if (!String.IsNullOrWhiteSpace(dir))
                {
                    // Without CheckExist, no path is tested and CreateDirectory has no effect.
                    if (attribute.CheckExist)
                    {
                        if (!System.IO.Directory.Exists(dir))
                        {
                            message.Add("Parameter [" + parameterName + "]: the directory [" + dir + "] does not exist");
                            // The "does not exist" message is added before any creation attempt,
                            // and result is set to false even when the directory is then created.
                            if (attribute.CreateDirectory)
                            {
                                try
                                {
                                    System.IO.Directory.CreateDirectory(dir);

                                    if (System.IO.Directory.Exists(dir))
                                    {
                                        message.Add("Directory created successfully: [" + dir + "]");
                                    }
                                    else
                                    {
                                        message.Add("Directory create error: [" + dir + "]");
                                    }
                                }
                                catch (Exception exDir)
                                {
                                    message.Add("Exception while create directory [" + dir + "]: " + exDir.Message);
                                }
                            }

                            result = false;
                        }
                    }
                }
            }

            return result;
        }

        public static Boolean CheckParameterFile(String parameterName, Object parameterValue, ParameterAttribute attribute, ref List<String> message)
        {
            Boolean result = true;

            List<String> files = new List<String>();

            if (parameterValue != null)
            {
                if (parameterValue is List<String>)
                {
                    files.AddRange(parameterValue as List<String>);
                }
                else
                {
                    files.Add(parameterValue.ToString());
                }
            }

            foreach (String file in files)
            {
                // Blank entries are skipped, so a null or empty path never fails this check.
                if (!String.IsNullOrWhiteSpace(file))
                {
                    if (attribute.CheckExist)
                    {
                        // A missing file only fails the check and is not created here.
                        if (!System.IO.File.Exists(file))
                        {
                            message.Add("Parameter [" + parameterName + "]: the file [" + file + "] does not exist");
                            result = false;
                        }
                    }
                }
            }


            return result;
        }

        #region SERIALIZATION

        public static String Serialize(ParametersBase parameters)
        {
            // A null argument gives an empty string rather than the JSON text "null".
            String result = String.Empty;

            if (parameters != null)
            {
                result = JsonConvert.SerializeObject(parameters);
            }

            return result;
        }

        public static ParametersBase Deserialize<ParametersBase>(String json)
        {
            return JsonConvert.DeserializeObject<ParametersBase>(json);
        }

        /// <summary>
        /// Считывает параметры из строки в формате JSON
        /// </summary>
        public static T Instance<T>(String parametersString)
        {
            T parameters = default(T);

            try
            {
                // On a parse failure the exception is logged and default(T) is returned, which is
                // null for a class type; ParametersRead treats that as "no parameters from file".
                parameters = Deserialize<T>(parametersString);
            }
            catch (Exception ex)
            {
                Log.logError(ex);
            }

            return parameters;
        }

        /// <summary>
        /// Чтение параметров из файла, параметры командной строки, вывод считанных параметров
        /// </summary>
        /// <param name="program">Имя программы</param>
        public static T ParametersRead<T>(String[] args, String program, Boolean outToConsole = false) where T : new()
        {
            T result = default(T);

            Log.logInfo(program + " read parameters");

            try
            {
                // With no arguments at all, only the usage error is logged and default(T) is
                // returned.
                if (args.Length == 0)
                {
                    Log.logError("Set one argument: file that containsparameters in JSON format\ndotnet $" + program + " [filename.json]");
                }
                else
                {
                    foreach (String arg in args)
                    {
                        // RemoveEmptyEntries drops empty parts, so "file_parameters=a.json" gives
                        // two parts, while "x=" gives one and "a=b=c" gives three; both of the
                        // latter are ignored.
                        String[] argKeyValue = arg.Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                        if (argKeyValue.Length == 2)
                        {
                            // The key is matched case-insensitively here, while ParametersSet
                            // matches names exactly.
                            if (argKeyValue[0].ToString().Equals("file_parameters", StringComparison.InvariantCultureIgnoreCase))
                            {
                                String file_parameters = argKeyValue[1];

                                Boolean createDefaultFile = false;

                                if (System.IO.File.Exists(file_parameters))
                                {
                                    Log.logInfo("Read file [" + file_parameters + "] ");

                                    String content = System.IO.File.ReadAllText(file_parameters);

                                    if (!String.IsNullOrWhiteSpace(content))
                                    {
                                        result = ParametersBase.Instance<T>(content);
                                    }
                                    else
                                    {
                                        Log.logInfo("The file [" + file_parameters + "] is empty");
                                        createDefaultFile = true;
                                    }
                                }
                                else
                                {
                                    Log.logError("The file [" + file_parameters + "] does not exist");
                                    createDefaultFile = true;
                                }

                                if (createDefaultFile)
                                {
                                    Log.logWarning("Try to create/fill file [" + file_parameters + "]");

                                    try
                                    {
                                        // CreateText overwrites the file, which matters in the
                                        // empty-file case; the sample only fills it and result
                                        // stays unset.
                                        using (System.IO.StreamWriter writer = System.IO.File.CreateText(file_parameters))
                                        {
                                            // Serializing a fresh T writes every property name
                                            // with its default value, giving the user a template
                                            // to fill in.
                                            String parametersString = Newtonsoft.Json.JsonConvert.SerializeObject(new T());
                                            writer.Write(parametersString);
                                            writer.Flush();
                                            writer.Close();
                                        }
                                        Log.logSuccess("File filled by sample JSON [" + file_parameters + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.logError("Exception while file create [" + file_parameters + "]: " + ex.Message);
                                    }
                                }

                                // Only the first file_parameters argument is used; later ones are
                                // ignored in this loop.
                                break;
                            }
                        }
                    }

                    // This path is taken when no file argument was given, the file was missing or
                    // empty, or its JSON failed to parse.
                    if (result == null)
                    {
                        Log.logWarning("Try read parameters from arguments");

                        result = new T();

                        //Загрузка параметров из параметров командной строки
                        if (args.Length > 0 && result != null)
                        {
                            foreach (String arg in args)
                            {
                                String[] argKeyValue = arg.Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                                // Every key=value argument is applied, including file_parameters
                                // itself, which sets that string property; names with no matching
                                // attributed property are ignored.
                                if (argKeyValue.Length == 2)
                                {
                                    (result as ParametersBase).ParametersSet(argKeyValue);
                                }
                            }
                        }

                    }

                }

                if (outToConsole && result != null)
                {
                    ParametersOutToConsole(result);
                }
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and whatever result holds at that point is
                // returned.
                Log.logError(ex);
            }

            return result;
        }

        /// <summary>
        /// Выводит в консоль все публичные свойства параметров, значения секретных параметров скрываются
        /// </summary>
        protected static void ParametersOutToConsole<T>(T parameters)
        {
            try
            {
                if (parameters != null)
                {
                    // All public properties are listed, including ones without ParameterAttribute.
                    PropertyInfo[] props = parameters.GetType().GetProperties();

                    Int32 maxLenName = 0;
                    Int32 countTab = 1;
                    String spaceString = String.Empty;
                    foreach (PropertyInfo param in props)
                    {
                        if (param.Name.Length > maxLenName)
                        {
                            // The longest name sets the tab alignment; for the base class alone it
                            // is 16 (waitAfterExecute).
                            maxLenName = param.Name.Length;
                        }
                    }

                    foreach (PropertyInfo param in props)
                    {
                        ParameterAttribute atrParam = param.GetCustomAttribute(typeof(ParameterAttribute)) as ParameterAttribute;

                        String name = param.Name;

                        String strValue = String.Empty;

                        if (atrParam != null && atrParam.Secret)
                        {
                            strValue = "...";
                        }
                        else
                        {
                            try
                            {
                                Object value = param.GetValue(parameters);

                                // Each key/GUID-list pair is printed as "[key]=" followed by one
                                // GUID per line, and the second and later GUIDs are indented.
                                if (value is List<KeyValuePair<String, List<Guid>>>)
                                {
                                    List<KeyValuePair<String, List<Guid>>> lstValue = value as List<KeyValuePair<String, List<Guid>>>;

                                    foreach (KeyValuePair<String, List<Guid>> pair in lstValue)
                                    {
                                        if (!String.IsNullOrWhiteSpace(strValue))
                                        {
                                            strValue += "\n";
                                        }

                                        strValue += "[" + pair.Key + "]=";

                                        Int32 i = 0;

                                        List<Guid> guids = pair.Value;

                                        foreach (Guid guid in guids)
                                        {
                                            if (i > 0)
                                            {
                                                // Continuation GUIDs are indented by (maxLenName -
                                                // 1) / 7 tabs; with maxLenName 16 that is 15 / 7 = 2
                                                // tabs.
                                                countTab = (maxLenName - 1) / 7;
                                                spaceString = new String('\t', countTab);
                                            }
                                            else
                                            {
                                                spaceString = String.Empty;
                                            }

                                            strValue += spaceString + "[" + guid.ToString() + "]";

                                            if (i < guids.Count - 1)
                                                strValue += "\n";

                                            i++;
                                        }
                                    }
                                }
                                else if (value is List<String>)
                                {
                                    List<String> lstValue = value as List<String>;

                                    foreach (String substr in lstValue)
                                    {
                                        // Entries are joined as "[a],[b]"; the comma is added only
                                        // once text has been built.
                                        if (!String.IsNullOrWhiteSpace(strValue))
                                        {
                                            strValue += ",";
                                        }

                                        strValue += "[" + substr + "]";
                                    }
                                }
                                else
                                {
                                    // A null value makes ToString throw, and the catch then shows
                                    // the text "null".
                                    strValue = param.GetValue(parameters).ToString();
                                }
                            }
                            catch
                            {
                                strValue = "null";
                            }
                        }

                        // Tabs pad each name toward the longest one: with maxLenName 16,
                        // "file_parameters" (15) gets 16/7 - 14/7 + 1 = 1 tab, and a one-letter
                        // name gets 2 - 0 + 1 = 3 tabs.
                        countTab = maxLenName / 7 - (name.Length - 1) / 7 + 1;
                        spaceString = new String('\t', countTab);

                        Log.logInfo("[" + param.Name + "]" + spaceString + " = [" + strValue + "]");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.logError("ParametersOutToConsole: Exception: " + ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// Устанавливает значения параметров по паре строка-значение
        /// </summary>
        /// <returns>
        /// true - успешно</returns>
        public Boolean ParametersSet(String[] parameterNameValue)
        {
            Boolean result = false;

            // Only an exact name/value pair is accepted; anything else returns false without
            // touching the object.
            if (parameterNameValue != null && parameterNameValue.Length == 2)
            {
                PropertyInfo[] props = this.GetType().GetProperties();

                foreach (PropertyInfo param in props)
                {
                    ParameterAttribute atr = param.GetCustomAttribute(typeof(ParameterAttribute)) as ParameterAttribute;

                    // The name comparison is ordinal and case-sensitive, and only properties that
                    // carry ParameterAttribute can be set.
                    if (atr != null && param.Name == parameterNameValue[0])
                    {
                        if (param.PropertyType.Equals(typeof(String)))
                        {
                            param.SetValue(this, parameterNameValue[1]);
                            result = true;
                            break;
                        }
                        else if (param.PropertyType.Equals(typeof(Boolean)))
                        {
                            Boolean val = false;
                            // An unparsable value still sets the property, with false here or 0
                            // for Int32, and still returns true; for example
                            // "waitAfterExecute=yes" stores false.
                            Boolean.TryParse(parameterNameValue[1], out val);
                            param.SetValue(this, val);
                            result = true;
                            break;
                        }
                        else if (param.PropertyType.Equals(typeof(Int32)))
                        {
                            Int32 val = 0;
                            Int32.TryParse(parameterNameValue[1], out val);
                            param.SetValue(this, val);
                            result = true;
                            break;
                        }
                    }
                }
            }
            // A matching property of any type other than String, Boolean or Int32 is left
            // unchanged, and false is returned.
            return result;
        }
    }
}
