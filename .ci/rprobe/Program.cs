// Full diagnostics (declaration and method bodies) of a compilation described by an msbuild -getItem json.
using System.Text.Json;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
var json = JsonDocument.Parse(File.ReadAllText(args[0]));
var items = json.RootElement.GetProperty("Items");
var files = items.GetProperty("Compile").EnumerateArray().Select(e => e.GetProperty("FullPath").GetString()).Distinct().ToList();
var refs = items.GetProperty("ReferencePathWithRefAssemblies").EnumerateArray().Select(e => e.GetProperty("FullPath").GetString()).ToList();
var extra = args.Skip(2).ToList();
var popts = new CSharpParseOptions(LanguageVersion.Latest);
var trees = files.AsParallel().Select(f => CSharpSyntaxTree.ParseText(File.ReadAllText(f), popts, f)).ToList();
var mrefs = refs.Concat(extra).Where(File.Exists).Select(r => (MetadataReference)MetadataReference.CreateFromFile(r)).ToList();
var comp = CSharpCompilation.Create("probe", trees, mrefs, new CSharpCompilationOptions(OutputKind.WindowsApplication, allowUnsafe: true));
var diags = new System.Collections.Concurrent.ConcurrentBag<Diagnostic>();
foreach (var d in comp.GetDeclarationDiagnostics()) diags.Add(d);
trees.AsParallel().ForAll(t => { foreach (var d in comp.GetSemanticModel(t).GetMethodBodyDiagnostics()) diags.Add(d); });
foreach (var d in comp.GetParseDiagnostics()) diags.Add(d);
var root = args[1];
var lines = diags.Where(d => d.Severity == DiagnosticSeverity.Error).Select(d => {
  var ls = d.Location.GetLineSpan();
  var p = ls.Path.StartsWith(root) ? ls.Path.Substring(root.Length) : ls.Path;
  return $"{p}({ls.StartLinePosition.Line + 1},{ls.StartLinePosition.Character + 1}): error {d.Id}: {d.GetMessage()}";
}).Distinct().OrderBy(s => s, StringComparer.Ordinal);
foreach (var l in lines) Console.WriteLine(l);
