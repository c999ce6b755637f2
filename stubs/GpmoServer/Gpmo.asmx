<%@ WebService Language="C#" Class="GpmoServer.Gpmo" %>
