/*
 * Declares a schedulable task: TaskInit takes a time window, name-value parameters and an optional
 * document manager, and Execute, ForceStop and OnTaskChart cover running, stopping and chart
 * events.
 */
using System;
using System.Collections.Generic;

namespace BELLERIA.BLL
{
#nullable enable
    public interface IFDSTDScheduleTask : IFDSimpleEventable
    {
        /// <summary>
        /// Parameters are a list of pairs rather than a dictionary, so repeated names are allowed.
        /// </summary>
        void TaskInit(System.DateTime firstDateTime, System.DateTime lastDateTime, List<KeyValuePair<string, string>> parameters, IDocumentManager? documentManager);

        System.DateTime FirstDateTime { get; }

        System.DateTime LastDateTime { get; }

        void ForceStop();

        bool Execute();

        event TaskChartEvent OnTaskChart;
    }

    public delegate void TaskChartEvent(object sender, TaskChartEventArgs e);
}
