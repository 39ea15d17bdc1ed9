<%@ WebService Language="C#" Class="Samples.Services.DemoService" %>
