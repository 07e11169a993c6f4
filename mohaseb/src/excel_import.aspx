<%@ Page Language="C#" Inherits="pages_excel_import" %>
<html><head><title>Excel import</title></head><body><h1>Excel import</h1></body></html>
