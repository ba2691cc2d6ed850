using System;
using UnityEngine;

/// <summary>
/// The rest of WebAPI: the agreement and the user errors.
/// </summary>
public static partial class WebAPI
{
    public static class Response
    {
        /// <summary>
        /// An error that the user is told of.
        /// </summary>
        public class UserError
        {
            public string title;

            public string message;
        }
    }

    /// <summary>
    /// Sends the agreement; callback, which may be null, runs once the server has taken it.
    /// </summary>
    public static void Agreement(Action callback)
    {
        WebQueue.Enqueue("POST", "agreement", null, response =>
            {
                if (callback != null)
                {
                    callback();
                }
            }, WebQueue.FailCallback);
    }

    private static void defaultUserErrorCallback(WebAPI.Response.UserError error)
    {
        ModalWindow.Show(error.title, error.message, null);
    }
}
