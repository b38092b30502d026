/*
 * Declares a component class with no members of its own.
 */
using UnityEngine;
using Firebase.Firestore;
using System.Linq.Expressions;
using Firebase.Auth;
using System.Net.Mail;

namespace App
{
    public class DataManager : AppComponent
    {
        
    }
}
