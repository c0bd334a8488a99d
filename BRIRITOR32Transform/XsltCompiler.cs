// Build tool: compiles XSLT stylesheets into BRIRITOR32Transform.dll, one type per stylesheet, as xsltc would.
// Usage: mono XsltCompiler.exe <output folder> <file.xsl>=<Namespace.TypeName> ...
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Reflection.Emit;
using System.Xml;
using System.Xml.Xsl;

namespace XsltCompiler
{
    static class Program
    {
        static int Main(string[] args)
        {
            AssemblyName name = new AssemblyName("BRIRITOR32Transform");
            // The assembly is defined for saving into the folder given as the first argument, and
            // every compiled stylesheet goes into its one module.
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.RunAndSave, args[0]);
            ModuleBuilder module = assembly.DefineDynamicModule(name.Name, name.Name + ".dll");
            for (int i = 1; i < args.Length; i++)
            {
                // Each later argument splits at '=' into the stylesheet path and the full name of
                // the type to create; an argument without '=' throws at sheet[1].
                string[] sheet = args[i].Split('=');
                // Abstract and sealed together make the type static, and CompileToType fills it
                // with the stylesheet's compiled members.
                TypeBuilder type = module.DefineType(sheet[1], TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed);
                using (XmlReader reader = XmlReader.Create(sheet[0]))
                {
                    // Default settings turn off document() and embedded script, and false leaves
                    // out debug information.
                    CompilerErrorCollection errors = XslCompiledTransform.CompileToType(reader, XsltSettings.Default, null, false, type, null);
                    if (errors.HasErrors)
                    {
                        foreach (CompilerError error in errors)
                            Console.Error.WriteLine(error);
                        // The first stylesheet with errors ends the run with exit code 1, before
                        // anything is saved.
                        return 1;
                    }
                }
            }
            // This writes the .dll into the folder passed to DefineDynamicAssembly.
            assembly.Save(name.Name + ".dll");
            return 0;
        }
    }
}
