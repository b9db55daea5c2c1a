namespace BELLERIA.BLL
{   
    using System;
	
	/// <summary>
    /// 图表的事件参数
    /// </summary>
    public class TaskChartEventArgs : EventArgs
    {
        /// <summary>
        /// Series, X and Y are fixed at construction; handlers can only read them.
        /// </summary>
        private string series_ = string.Empty;
        private double x_ = 0;
        private double y_ = 0;

		/// <summary>
		/// 数据
		/// </summary>
        public string Series
		{
			get { return series_;}
		}

		/// <summary>
		/// X轴数据
		/// </summary>
        public double X
		{
			get { return x_;}
		}
		
		/// <summary>
		/// Y轴数据
		/// </summary>
        public double Y
		{
			get { return y_;}
		}
	
		/// <summary>
		/// 初始化参数
		/// </summary>
        public TaskChartEventArgs(string series, double x ,double y )
        {
            series_ = series;
            x_ = x;
            y_ = y;
        }
    }
}
