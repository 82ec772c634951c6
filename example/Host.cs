// The example that does the vvvv host's part: it loads a plug-in, fills its pins, evaluates it and prints its outputs.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

using VVVV.PluginInterfaces.V1;
using VVVV.PluginInterfaces.V2;

public static class Host
{
	public static void Main(string[] args)
	{
		Console.Write(Run(args));
	}

	public static string Run(params string[] args)
	{
		// The first argument names the plug-in assembly beside the running program, without
		// ".dll"; later arguments are "pin=values" pairs.
		var assembly = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, args[0] + ".dll"));
		var type = assembly.GetTypes().First(t => t.IsDefined(typeof(PluginInfoAttribute)));
		var node = (IPluginEvaluate)Activator.CreateInstance(type);
		var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

		// Largest input slice count: inputs of 9, 6 and 6 slices give 9; it stays 0 when there are
		// no inputs.
		int spreadMax = 0;
		foreach (var field in fields)
		{
			var input = field.GetCustomAttribute<InputAttribute>();
			if (input != null)
			{
				var given = args.FirstOrDefault(a => a.StartsWith(input.Name + "="));
				// A pin without its argument gets one slice of its DefaultValue; given values
				// parse with invariant culture.
				var values = given == null ? new[] { input.DefaultValue }
					: given.Substring(input.Name.Length + 1).Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
				var spread = new Spread<double>();
				// The indexer wraps by slice count, so the spread is sized before it is filled.
				spread.SliceCount = values.Length;
				for (int i = 0; i < values.Length; i++)
					spread[i] = values[i];
				field.SetValue(node, spread);
				spreadMax = Math.Max(spreadMax, values.Length);
			}
			// Outputs start as empty spreads of the field's type argument.
			if (field.IsDefined(typeof(OutputAttribute)))
				field.SetValue(node, Activator.CreateInstance(typeof(Spread<>).MakeGenericType(field.FieldType.GetGenericArguments())));
		}

		node.Evaluate(spreadMax);

		string text = "";
		foreach (var field in fields)
		{
			var output = field.GetCustomAttribute<OutputAttribute>();
			if (output == null)
				continue;
			dynamic spread = field.GetValue(node);
			text += output.Name + ":";
			// Each slice follows a space, so an empty output prints only its name and colon.
			for (int i = 0; i < spread.SliceCount; i++)
				text += FormattableString.Invariant($" {spread[i]}");
			text += "\n";
		}
		return text;
	}
}
