/*
 * Reads the version resource of a file on disk and returns parts of it. GetVersionInfo parses the
 * dotted FileVersion into an IgssBuild. GetLocalBuildNo returns the text after the third dot as an
 * int. GetFileDescription and GetFullBuildNo return raw fields. Each method reports failure with a
 * default value: zeros, -1 or "".
 */
namespace IGSS
{
public class Build {
public Build(){}
public static IgssBuild GetVersionInfo(string path){
IgssBuild build;
// All fields start at 0, so any early return gives a 0.0.0 build.
build=new IgssBuild();
build.Minor=0;
build.Major=0;
build.BuildNumber=0;
System.Diagnostics.FileVersionInfo fvi;
try{
fvi=System.Diagnostics.FileVersionInfo.GetVersionInfo(path);}
catch(System.Exception e){
return build;
}
System.String verstr=fvi.FileVersion;
if(verstr==null){
return build;
}
System.String[] array;
array=verstr.Split('.');
if(array.Length==4){
try{
build.Major=System.Convert.ToInt32(array[0],10);
build.Minor=System.Convert.ToInt32(array[1],10);
build.BuildNumber=System.Convert.ToInt32(array[3],10);}
catch(System.Exception e){
}
}
return build;
}
public static int GetLocalBuildNo(string path){
string versionStr="";
int indx=0;
var sb=new System.Text.StringBuilder();
char[] lastarray=new char[32];
int num=0;
System.Diagnostics.FileVersionInfo currvi;
try{
currvi=System.Diagnostics.FileVersionInfo.GetVersionInfo(path);}
catch(System.Exception e){
return -1;
}
versionStr=currvi.FileVersion;

 if(versionStr!=null&&versionStr.Length!=0){
   indx=versionStr.IndexOf(".",0,versionStr.Length);
   indx=versionStr.IndexOf(".",indx+1,(versionStr.Length-indx-1));
   indx=versionStr.IndexOf(".",indx+1,(versionStr.Length-indx-1));
   versionStr.CopyTo(indx+1,lastarray,0,(versionStr.Length-indx-1));
 }

 else{
    return -1;
  }
  sb.Length=0;
  for(int myIndex=0;myIndex<lastarray.Length;myIndex++)
    sb.Append(lastarray[myIndex]);


 try{
 // The number is parsed with en-US formatting, so the result does not depend on the machine's
 // culture.
 num=System.Convert.ToInt32(sb.ToString(),System.Globalization.CultureInfo.CreateSpecificCulture("en-us").NumberFormat);
 }
 catch(System.Exception e){
 return -1;
 }

 return num;
}
public static string GetFileDescription(string path){
System.Diagnostics.FileVersionInfo currvi;
try{
currvi=System.Diagnostics.FileVersionInfo.GetVersionInfo(path);}
catch(System.Exception e){
return "";
}
// The first call to a method that cannot read the file's version info returns "" instead of null.
return currvi.FileDescription;
}
public static string GetFullBuildNo(string path){
System.Diagnostics.FileVersionInfo currvi;
try{
currvi=System.Diagnostics.FileVersionInfo.GetVersionInfo(path);}
catch(System.Exception e){
return "";
}
return currvi.FileVersion;
}
}
}
