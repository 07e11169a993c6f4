<%@ Page Language="C#" Inherits="pages_print_doc" %>
<html><head><title>Print document</title></head><body><h1>Print document</h1></body></html>
