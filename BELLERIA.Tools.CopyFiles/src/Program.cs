/*
 * Command-line tool that copies the files matching a mask from a source folder into a target
 * folder. Execute reads the parameters through ParametersBase.ParametersRead, checks them, then
 * calls doCopy, with the run bracketed by startLog and endLog. doCopy decides, file by file,
 * whether to copy: first by the exclude substrings, then by only_existing, then by only_newer,
 * each able to clear the copy flag. Copies overwrite existing targets, and a failure on one file
 * is logged without stopping the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BELLERIA.Tools.Common;

namespace BELLERIA.Tools.CopyFiles;
/// <summary>
/// Tool to Copy Files
/// </summary>
public class Program : ToolBase
{
    static int Main(string[] args)
    {
        // The process exit code is 0 when Execute returns true and 1 otherwise.
        return new Program().Execute(args) ? 0 : 1;
    }

    /// <summary>
    /// Tool main method
    /// </summary>
    /// <param name="args">Parameters</param>
    /// <returns>Execution result</returns>
    public override bool Execute(string[] args)
    {
        bool res = false;
        Parameters parameters = null;
        string projectName = Assembly.GetExecutingAssembly().GetName().Name;

        ToolBase.startLog(Assembly.GetExecutingAssembly());

        // A null result means the arguments could not be turned into parameters; the else branch
        // then prints a serialized default instance as a template.
        parameters = ParametersBase.ParametersRead<Parameters>(args, projectName, true);

        if (parameters != null)
        {
            List<string> errors = new List<string>();
            if (!parameters.Check(ref errors))
            {
                Log.logError("Check parameters error(s):", null);
                Log.logError(errors, null);
            }
            else
            {
                try
                {
                    res = doCopy(parameters);
                }
                catch (Exception exp)
                {
                    Log.logError($"Exception: {exp.Message}", exp);
                }
            }
        }
        else
        {
            // A fresh instance is needed because the waitAfterExecute check below would otherwise
            // dereference null; setting the flag also makes the printed template show it as true.
            parameters = new Parameters();
            parameters.waitAfterExecute = true;
            Log.logError("Wrong parameters", null);
            Log.logInfo($"Use parameters file content like:\n{ParametersBase.Serialize(parameters)}");
        }

        ToolBase.endLog(Assembly.GetExecutingAssembly());

        // After wrong parameters this is always true, so the console waits for a key before
        // exiting.
        if (parameters.waitAfterExecute)
        {
            Log.logInfo("\nPress any key to continue...");
            Console.ReadKey();
        }

        return res;
    }

    /// <summary>
    /// Copy files from one location to another
    /// </summary>
    /// <param name="parameters">Copy parameters</param>
    /// <returns>Result</returns>
    public bool doCopy(Parameters parameters)
    {
        // Becomes true once both folders exist, even when no file matches or single copies fail,
        // since those cases are only logged.
        bool res = false;
        if (Directory.Exists(parameters.source_folder) && 
            Directory.Exists(parameters.target_folder))
        {
            // This overload searches only the top directory of the source folder, not its
            // subfolders.
            string[] sourceFiles = Directory.GetFiles(parameters.source_folder, parameters.source_mask);
            if (sourceFiles.Length == 0)
            {
                Log.logWarning($"There is no files in [{parameters.source_folder}] with mask [{parameters.source_mask}]");
            }
            else
            {
                List<string> excList = null;
                if (!string.IsNullOrWhiteSpace(parameters.source_exclude))
                {
                    // The first separator found, checked in this order, is used for the whole
                    // string. For example "bin;obj,tmp" contains a comma, so it splits into
                    // "bin;obj" and "tmp". If none is found, currentSep holds '\0', and the string
                    // normally stays one entry.
                    char[] separators = new[] { ',', ';', '|' };
                    char[] currentSep = new char[1];
                    foreach (var sep in separators)
                    {
                        if (parameters.source_exclude.Contains(sep.ToString()))
                        {
                            currentSep[0] = sep;
                            break;
                        }
                    }
                    excList = new List<string>(parameters.source_exclude.Split(currentSep));
                }

                foreach (var sourceFile in sourceFiles)
                {
                    string sourceFilePath = sourceFile;
                    // Only the file name is kept, so every file lands directly in the target
                    // folder.
                    string targetFilePath = Path.Combine(parameters.target_folder, new FileInfo(sourceFilePath).Name);
                    bool doCopy = true;
                    if (excList != null && excList.Count > 0)
                    {
                        foreach (var excStr in excList)
                        {
                            // Matching is a case-sensitive substring test on the full source path.
                            // An empty entry, as produced by "a,,b", matches every path.
                            doCopy = !sourceFilePath.Contains(excStr);
                            if (!doCopy)
                            {
                                Log.logWarning($"Exclude file [{sourceFilePath}] due to [{excStr}]");
                                break;
                            }
                        }
                    }

                    if (doCopy)
                    {
                        // With only_existing set, files that are not already in the target are
                        // skipped rather than created.
                        if (parameters.only_existing)
                        {
                            // Check if File exists in target folder
                            if (!File.Exists(targetFilePath))
                            {
                                Log.logWarning($"File [{targetFilePath}] does not exists");
                                doCopy = false;
                            }
                        }
                    }

                    if (doCopy)
                    {
                        if (parameters.only_newer)
                        {
                            // Check if source file is newer than target file
                            if (File.Exists(targetFilePath))
                            {
                                FileInfo sourceInfo = new FileInfo(sourceFilePath);
                                FileInfo targetInfo = new FileInfo(targetFilePath);
                                if (sourceInfo.Exists && targetInfo.Exists)
                                {
                                    // Equal timestamps count as not newer, so the file is skipped.
                                    if (sourceInfo.LastWriteTime <= targetInfo.LastWriteTime)
                                    {
                                        Log.logWarning($"File [{sourceFilePath}]:[{sourceInfo.LastWriteTime}] is not newer than target [{targetInfo.FullName}]:[{targetInfo.LastWriteTime}]");
                                        doCopy = false;
                                    }
                                }
                            }
                        }
                    }

                    if (doCopy)
                    {
                        try
                        {
                            // Passing true overwrites an existing target file.
                            File.Copy(sourceFilePath, targetFilePath, true);
                            Log.logSuccess($"File [{sourceFilePath}] copied to [{targetFilePath}]");
                        }
                        catch (Exception exp)
                        {
                            Log.logError($"Exception: {exp.Message}]", null);
                        }
                    }
                }
            }

            res = true;
        }
        else
        {
            Log.logError($"Target folder  [{parameters.target_folder}] does not exists", null);
        }

        return res;
    }
}
