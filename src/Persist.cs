using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// What the game keeps on the device, under Application.persistentDataPath.
/// </summary>
public static class Persist
{
    public static readonly PersistAuth auth = new PersistAuth();
}

/// <summary>
/// The device's credentials for the web API. On a first start they are made here, and they are
/// saved once the server has taken them, so Exists stays false until then.
/// </summary>
public class PersistAuth
{
    private string folder;

    private string deviceId;

    private string secretKey;

    private string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "auth.txt"); }
    }

    public bool Exists
    {
        get { return File.Exists(this.FilePath); }
    }

    /// <summary>36 characters.</summary>
    public string device_id
    {
        get { this.Load(); return this.deviceId; }
    }

    /// <summary>64 characters at most.</summary>
    public string secret_key
    {
        get { this.Load(); return this.secretKey; }
    }

    public void Save()
    {
        this.Load();
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllLines(this.FilePath, new[] { this.deviceId, this.secretKey });
    }

    private void Load()
    {
        if (this.folder == Application.persistentDataPath)
        {
            return;
        }
        this.folder = Application.persistentDataPath;
        if (this.Exists)
        {
            string[] lines = File.ReadAllLines(this.FilePath);
            this.deviceId = lines[0];
            this.secretKey = lines[1];
        }
        else
        {
            this.deviceId = Guid.NewGuid().ToString();
            this.secretKey = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();
        }
    }
}
