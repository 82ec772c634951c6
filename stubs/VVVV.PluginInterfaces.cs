// A stand-in for the vvvv host's plug-in interfaces: only what the nodes use. vvvv itself is not available here.
using System;
using System.Collections.Generic;

namespace VVVV.PluginInterfaces.V1
{
	public interface IPluginEvaluate
	{
		void Evaluate(int SpreadMax);
	}
}

namespace VVVV.PluginInterfaces.V2
{
	public class PluginInfoAttribute : Attribute
	{
		public string Name, Category, Help, Tags;
	}

	public class InputAttribute : Attribute
	{
		public string Name;
		public double DefaultValue;
		public InputAttribute(string name) { Name = name; }
	}

	public class OutputAttribute : Attribute
	{
		public string Name;
		public OutputAttribute(string name) { Name = name; }
	}

	public interface ISpread<T>
	{
		int SliceCount { get; set; }
		T this[int index] { get; set; }
	}

	//a spread's index wraps round its slice count
	public class Spread<T> : ISpread<T>
	{
		List<T> FSlices = new List<T>();

		public int SliceCount
		{
			get { return FSlices.Count; }
			set
			{
				while (FSlices.Count < value) FSlices.Add(default(T));
				FSlices.RemoveRange(value, FSlices.Count - value);
			}
		}

		public T this[int index]
		{
			get { return FSlices[index % FSlices.Count]; }
			set { FSlices[index % FSlices.Count] = value; }
		}
	}
}

namespace VVVV.Core.Logging
{
	/// <summary>
	/// Empty here, unlike the vvvv ILogger, which declares logging methods.
	/// </summary>
	public interface ILogger
	{
	}
}
