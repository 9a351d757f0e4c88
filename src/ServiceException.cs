using System;

/// <summary>
/// Thrown when the ready list can't be read from the local service.
/// </summary>
internal class ServiceException : Exception
{
}
