// Stand-in for Native File Picker (NativeFilePicker) and the desktop save dialog (DesktopFilePicker): the user
// saves the file into the export folder.
using System;
using System.IO;
using UnityEngine;

public static class NativeFilePicker
{
    public enum Permission { Denied = 0, Granted = 1, ShouldAsk = 2 }
    public delegate void FilesExportedCallback(bool success);

    /// <summary>Where exported files go; null is persistentDataPath/exports.</summary>
    public static string ExportFolder;

    public static Permission ExportFile(string filePath, FilesExportedCallback callback)
    {
        string folder = Directory.CreateDirectory(ExportFolder ?? Path.Combine(Application.persistentDataPath, "exports")).FullName;
        File.Copy(filePath, Path.Combine(folder, Path.GetFileName(filePath)), true);
        callback?.Invoke(true);
        return Permission.Granted;
    }
}

public static class DesktopFilePicker
{
    public static void ExportFile(string filePath, Action<bool> onCompleted) => NativeFilePicker.ExportFile(filePath, success => onCompleted?.Invoke(success));
}
